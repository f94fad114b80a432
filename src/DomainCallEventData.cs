/*
 * Data contract for one call event record; GetCallDetailsResponse carries a list of these as its
 * Callback entries, and members serialize by their Order numbers.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class DomainCallEventData
{
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? UserId { get; set; }

    [DataMember(Order = 3)]
    public string? ContactId { get; set; }

    [DataMember(Order = 4)]
    public DateTime? ScheduledDateTime { get; set; }

    [DataMember(Order = 5)]
    public string? Status { get; set; }

    [DataMember(Order = 6)]
    public string? Description { get; set; }

    [DataMember(Order = 7)]
    public DateTime? CreatedDate { get; set; }
}
