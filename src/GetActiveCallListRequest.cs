/*
 * Filter and paging input for listing active calls by agent, team and an optional date range.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetActiveCallListRequest
{
    [DataMember(Order = 1)]
    public string? AgentId { get; set; }

    [DataMember(Order = 2)]
    public string? TeamId { get; set; }

    [DataMember(Order = 3)]
    public DateTime? StartDate { get; set; }

    [DataMember(Order = 4)]
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// Page defaults to 1 and PageSize to 10, but both are nullable, so a caller can still send
    /// null.
    /// </summary>
    [DataMember(Order = 5)]
    public int? Page { get; set; } = 1;

    [DataMember(Order = 6)]
    public int? PageSize { get; set; } = 10;
}
