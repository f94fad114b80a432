/*
 * Flat data contract for a stored call log. It holds identifiers, phones, the linked CRM object,
 * status, direction and medium, recording permission, outcome and wrap-up status, duration,
 * lifecycle times, conference details, campaign and event ids, and audit dates. CallDetailsData
 * embeds one.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallLogData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 3)]
    public string? UserId { get; set; }

    [DataMember(Order = 4)]
    public string? TeamId { get; set; }

    [DataMember(Order = 5)]
    public string? CustomerPhone { get; set; }

    [DataMember(Order = 6)]
    public string? AgentPhone { get; set; }

    [DataMember(Order = 7)]
    public string? CRMObjectId { get; set; }

    [DataMember(Order = 8)]
    public string? CRMObjectType { get; set; }

    [DataMember(Order = 9)]
    public string? Status { get; set; }

    /// <summary>
    /// CallDirection and CallMedium are non-nullable strings that start empty, while Status and
    /// most other descriptive strings may be null.
    /// </summary>
    [DataMember(Order = 10)]
    public string CallDirection { get; set; } = string.Empty;

    [DataMember(Order = 11)]
    public string CallMedium { get; set; } = string.Empty;

    [DataMember(Order = 12)]
    public bool AllowedToRecord { get; set; }

    [DataMember(Order = 13)]
    public string? CallOutcome { get; set; }

    [DataMember(Order = 14)]
    public string? CallRecordWrapUpStatus { get; set; }

    /// <summary>
    /// Stored separately from the timestamps. Nothing in this type computes it from StartedAtUtc
    /// and EndedAtUtc, so the two can disagree.
    /// </summary>
    [DataMember(Order = 15)]
    public int CallDurationSeconds { get; set; }

    /// <summary>
    /// The Utc suffix is only a naming convention: DateTime carries its own Kind, and this type
    /// does not check it.
    /// </summary>
    [DataMember(Order = 16)]
    public DateTime? StartedAtUtc { get; set; }

    [DataMember(Order = 17)]
    public DateTime? AnsweredAtUtc { get; set; }

    [DataMember(Order = 18)]
    public DateTime? EndedAtUtc { get; set; }

    /// <summary>
    /// ConferenceCallStatus is a separate nullable member, so it may hold a value while this flag
    /// is false.
    /// </summary>
    [DataMember(Order = 19)]
    public bool IsConferenceCall { get; set; }

    [DataMember(Order = 20)]
    public string? ConferenceCallStatus { get; set; }

    [DataMember(Order = 21)]
    public string? CampaignId { get; set; }

    [DataMember(Order = 22)]
    public string? CallEventId { get; set; }

    [DataMember(Order = 23)]
    public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 24)]
    public DateTime? ModifiedDate { get; set; }
}
