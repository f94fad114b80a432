/*
 * Data contract for a bookmark event action as returned to callers. Its members and order numbers
 * match BookmarkEventActionData one for one, so values can be copied across field by field.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class BookmarkEventActionResponseData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? BookmarkEventId { get; set; }

    [DataMember(Order = 3)]
    public string ActionType { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string Status { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string? ActionDescription { get; set; }

    [DataMember(Order = 6)]
    public string? Content { get; set; }

    [DataMember(Order = 7)]
    public string? SObjectType { get; set; }

    [DataMember(Order = 8)]
    public string? Rationale { get; set; }

    [DataMember(Order = 9)]
    public string? TranscriptQuote { get; set; }

    /// <summary>
    /// The completion flag, time and error text are independent, so readers must check each one
    /// rather than infer one from another.
    /// </summary>
    [DataMember(Order = 10)]
    public bool IsCompleted { get; set; }

    [DataMember(Order = 11)]
    public string? ExternalRecordId { get; set; }

    [DataMember(Order = 12)]
    public DateTime? CompletedAt { get; set; }

    [DataMember(Order = 13)]
    public string? ErrorMessage { get; set; }
}
