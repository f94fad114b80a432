/*
 * Input for creating a recorded call from From and To numbers, a direction and a call-flow flag,
 * plus an optional start time, duration in seconds and tenant code.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CreateRecordedCallRequest
{
    [DataMember(Order = 1)]
    public string From { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string To { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string CallDirection { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public bool IsNewCallFlow { get; set; }

    /// <summary>
    /// The type does not check DateTime.Kind, so it does not enforce that this value is UTC.
    /// </summary>
    [DataMember(Order = 5)]
    public DateTime? StartedAtUtc { get; set; }

    [DataMember(Order = 6)]
    public int? DurationSeconds { get; set; }

    [DataMember(Order = 7)]
    public string? TenantCode { get; set; }
}
