/*
 * Flat data contract for one row of a live-call listing. It holds agent, customer and team
 * details, call identifiers, status, direction, medium, sentiment and summary, and each member has
 * a fixed serialization order.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class ActiveCallListItem
{
    [DataMember(Order = 1)]
    public string? AgentName { get; set; }

    [DataMember(Order = 2)]
    public string? AgentId { get; set; }

    [DataMember(Order = 3)]
    public string? CustomerId { get; set; }

    [DataMember(Order = 4)]
    public string? CustomerName { get; set; }

    [DataMember(Order = 5)]
    public string? CallId { get; set; }

    [DataMember(Order = 6)]
    public string? CallRemoteId { get; set; }

    [DataMember(Order = 7)]
    public string? Sentiment { get; set; }

    [DataMember(Order = 8)]
    public string? Summary { get; set; }

    /// <summary>
    /// Null means no creation time was supplied.
    /// </summary>
    [DataMember(Order = 9)]
    public DateTime? CreatedAt { get; set; }

    [DataMember(Order = 10)]
    public string? CallMedium { get; set; }

    /// <summary>
    /// NeedsAssistance is the only non-nullable member, so an item that never had it set reports
    /// false rather than unknown.
    /// </summary>
    [DataMember(Order = 11)]
    public bool NeedsAssistance { get; set; }

    [DataMember(Order = 12)]
    public string? CallStatus { get; set; }

    [DataMember(Order = 13)]
    public string? CallDirection { get; set; }

    [DataMember(Order = 14)]
    public string? CustomerNumber { get; set; }

    [DataMember(Order = 15)]
    public string? TeamId { get; set; }

    [DataMember(Order = 16)]
    public string? TeamName { get; set; }
}
