/*
 * Describes one row of a call list: the call record id, contact fields, sentiment and summaries,
 * bookmark and next-step counts, status, direction, date, medium and user. CallRecordId is the
 * only string that starts non-null (as empty), and every other string member may be null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallListResponseData
{
    [DataMember(Order = 1)]
    public string CallRecordId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? ContactId { get; set; }

    [DataMember(Order = 3)]
    public string? ContactPhone { get; set; }

    [DataMember(Order = 4)]
    public string? ContactName { get; set; }

    [DataMember(Order = 5)]
    public string? Sentiment { get; set; }

    [DataMember(Order = 6)]
    public string? Summary { get; set; }

    [DataMember(Order = 7)]
    public int TotalBookmarks { get; set; }

    [DataMember(Order = 8)]
    public string? Status { get; set; }

    /// <summary>
    /// Unlike CallRecordData.CallDuration, this duration is nullable, so a missing value stays null
    /// rather than becoming 0.
    /// </summary>
    [DataMember(Order = 9)]
    public int? CallDuration { get; set; }

    [DataMember(Order = 10)]
    public string? OneLinerSummary { get; set; }

    /// <summary>
    /// Both the list and its individual entries may be null.
    /// </summary>
    [DataMember(Order = 11)]
    public List<string?>? NonActionableNextStepForMobile { get; set; }

    [DataMember(Order = 12)]
    public string? CallDirection { get; set; }

    [DataMember(Order = 13)]
    public DateTime? CallDate { get; set; }

    [DataMember(Order = 14)]
    public bool AllowedToRecord { get; set; }

    [DataMember(Order = 15)]
    public string? UserId { get; set; }

    [DataMember(Order = 16)]
    public string? CallMedium { get; set; }

    [DataMember(Order = 17)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 18)]
    public int NextStepsCount { get; set; }
}
