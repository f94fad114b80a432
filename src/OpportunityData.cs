/*
 * Data contract for one opportunity, carried in GetCallDetailsResponse.Opportunity.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class OpportunityData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? Name { get; set; }

    [DataMember(Order = 3)]
    public string? Stage { get; set; }

    /// <summary>
    /// Amount is a nullable decimal, so a missing amount stays distinct from zero.
    /// </summary>
    [DataMember(Order = 4)]
    public decimal? Amount { get; set; }

    [DataMember(Order = 5)]
    public DateTime? CloseDate { get; set; }

    [DataMember(Order = 6)]
    public string? ContactId { get; set; }

    [DataMember(Order = 7)]
    public string? AccountId { get; set; }

    [DataMember(Order = 8)]
    public DateTime? CreatedDate { get; set; }
}
