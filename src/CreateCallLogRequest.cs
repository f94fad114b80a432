/*
 * Input for creating a call log: customer and agent phone numbers, a direction, optional user,
 * team, party, campaign, event and parent call ids, an initial status and outcome, a CRM object
 * reference, consent and conference flags, and an optional tenant code.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CreateCallLogRequest
{
    [DataMember(Order = 1)]
    public string? RemoteId { get; set; }

    /// <summary>
    /// CustomerPhone, AgentPhone and CallDirection start as empty strings, not null, so a check for
    /// a missing value must test for empty.
    /// </summary>
    [DataMember(Order = 2)]
    public string CustomerPhone { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string AgentPhone { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string CallDirection { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string? UserId { get; set; }

    [DataMember(Order = 6)]
    public string? TeamId { get; set; }

    [DataMember(Order = 7)]
    public string? PartyId { get; set; }

    [DataMember(Order = 8)]
    public string? CallMedium { get; set; }

    /// <summary>
    /// RecordingConsent is bool?, so null (not supplied) is distinct from an explicit false.
    /// </summary>
    [DataMember(Order = 9)]
    public bool? RecordingConsent { get; set; }

    [DataMember(Order = 10)]
    public string? CampaignId { get; set; }

    [DataMember(Order = 11)]
    public string? CallEventId { get; set; }

    [DataMember(Order = 12)]
    public string? InitialStatus { get; set; }

    [DataMember(Order = 13)]
    public string? CallOutcome { get; set; }

    [DataMember(Order = 14)]
    public string? CRMObjectId { get; set; }

    [DataMember(Order = 15)]
    public string? CRMObjectType { get; set; }

    [DataMember(Order = 16)]
    public string? ParentCallId { get; set; }

    [DataMember(Order = 17)]
    public bool? IsConferenceCall { get; set; }

    [DataMember(Order = 18)]
    public string? TenantCode { get; set; }
}
