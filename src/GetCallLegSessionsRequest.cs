/*
 * Query for call leg sessions with offset and limit paging, a sort field and direction, a time
 * window and optional filters; every member is nullable and none has a default, unlike
 * GetCallListRequest's Offset 0 and Limit 25.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetCallLegSessionsRequest
{
    /// <summary>
    /// Offset and Limit arrive null unless the caller sets them.
    /// </summary>
    [DataMember(Order = 1)]
    public int? Offset { get; set; }

    [DataMember(Order = 2)]
    public int? Limit { get; set; }

    /// <summary>
    /// OrderBy and OrderDirection are free strings with no default values here.
    /// </summary>
    [DataMember(Order = 3)]
    public string? OrderBy { get; set; }

    [DataMember(Order = 4)]
    public string? OrderDirection { get; set; }

    [DataMember(Order = 5)]
    public DateTime? StartTime { get; set; }

    [DataMember(Order = 6)]
    public DateTime? EndTime { get; set; }

    [DataMember(Order = 7)]
    public string? UserId { get; set; }

    [DataMember(Order = 8)]
    public string? InboundNumber { get; set; }

    [DataMember(Order = 9)]
    public string? EntryPointType { get; set; }

    [DataMember(Order = 10)]
    public string? CallMedium { get; set; }
 
    [DataMember(Order = 11)]
    public string? CallDirection { get; set; }

    /// <summary>
    /// Status uses the CallLegReportStatus type, nullable so it can be left out.
    /// </summary>
    [DataMember(Order = 12)]
    public CallLegReportStatus? Status { get; set; }

    /// <summary>
    /// Fuzzy search across CallerNumber, AgentName, InboundNumber
    /// </summary>
    [DataMember(Order = 13)]
    public string? Search { get; set; }

    /// <summary>
    /// Filter by RoutingSessionId presence: true = only with route path, false = only without
    /// </summary>
    [DataMember(Order = 14)]
    public bool? HasRoutePath { get; set; }
}
