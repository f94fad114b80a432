using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for getting call status counts
/// </summary>
[DataContract]
public class GetCallStatusCountsRequest
{
    /// <summary>
    /// The tenant code to filter by
    /// </summary>
    [DataMember(Order = 1)]
    public string TenantCode { get; set; } = string.Empty;

    /// <summary>
    /// Optional user ID filter
    /// </summary>
    [DataMember(Order = 2)]
    public string? UserId { get; set; }

    /// <summary>
    /// Optional start date filter (ISO 8601 format)
    /// </summary>
    [DataMember(Order = 3)]
    public string? StartDate { get; set; }

    /// <summary>
    /// Optional end date filter (ISO 8601 format)
    /// </summary>
    [DataMember(Order = 4)]
    public string? EndDate { get; set; }

    /// <summary>
    /// Optional inbound number filter
    /// </summary>
    [DataMember(Order = 5)]
    public string? InboundNumber { get; set; }
}
