/*
 * Data contract for one follow-up action raised from a bookmark event. It holds the action's type,
 * status, description and content, the object type it targets, the reasoning and transcript quote
 * behind it, and completion details.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class BookmarkEventActionData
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
    /// IsCompleted, CompletedAt and ErrorMessage are separate members, and nothing here keeps them
    /// consistent, so a completed action may still have no completion time.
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
