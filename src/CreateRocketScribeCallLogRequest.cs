/*
 * Input for creating a call log from a customer phone number (empty by default, not null) plus an
 * optional contact name, start time and remote id.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CreateRocketScribeCallLogRequest
{
    [DataMember(Order = 1)]
    public string CustomerPhone { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? ContactName { get; set; }

    [DataMember(Order = 3)]
    public DateTime? StartedAtUtc { get; set; }

    [DataMember(Order = 4)]
    public string? RemoteId { get; set; }
}
