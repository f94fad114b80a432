/*
 * Holds a full call record as a data contract: tenant and ownership ids, the customer and contact
 * (with nested contact, recording, transcription and CRM link objects), status, direction,
 * forwarding and conference flags, campaign details, analysis text, counts, and lists of
 * bookmarks, action items, call events, conference events and audit events. Id and TenantCode
 * start as empty strings, and the collections start empty, so a newly constructed record has no
 * null lists except CoachingTips. It contains no behavior; its values come from whatever builds or
 * deserializes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallRecordData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }

    [DataMember(Order = 3)]
    public string TenantCode { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 5)]
    public string? UserId { get; set; }

    [DataMember(Order = 6)]
    public string? TeamId { get; set; }

    [DataMember(Order = 7)]
    public string? TeamName { get; set; }

    [DataMember(Order = 8)]
    public string? CustomerPhone { get; set; }

    [DataMember(Order = 9)]
    public string? ContactId { get; set; }

    [DataMember(Order = 10)]
    public ContactDetailsData? ContactDetails { get; set; }

    [DataMember(Order = 11)]
    public string? Note { get; set; }

    /// <summary>
    /// AllowedToRecord is bool? here, so null means not set, whereas CallListResponseData declares
    /// a member of the same name as a plain bool.
    /// </summary>
    [DataMember(Order = 12)]
    public bool? AllowedToRecord { get; set; }

    [DataMember(Order = 13)]
    public RecordingDetailsData? RecordingDetails { get; set; }

    [DataMember(Order = 14)]
    public TranscriptionDetailsData? TranscriptionDetails { get; set; }

    [DataMember(Order = 15)]
    public string? Topic { get; set; }

    [DataMember(Order = 16)]
    public CrmLinkDataModel? CrmLinkData { get; set; }

    [DataMember(Order = 17)]
    public string? Status { get; set; }

    [DataMember(Order = 18)]
    public string? CallDirection { get; set; }

    [DataMember(Order = 19)]
    public string? CallMedium { get; set; }

    [DataMember(Order = 20)]
    public string? CallForwardChainReference { get; set; }

    /// <summary>
    /// CallWasForwarded, CallWasDiverted and IsConferenceCall below are all bool?, giving three
    /// states: true, false and null.
    /// </summary>
    [DataMember(Order = 21)]
    public bool? CallWasForwarded { get; set; }

    [DataMember(Order = 22)]
    public bool? CallWasDiverted { get; set; }

    [DataMember(Order = 23)]
    public string? CallInitiatorUserId { get; set; }

    [DataMember(Order = 24)]
    public string? CallInitiatorUserName { get; set; }

    [DataMember(Order = 25)]
    public string? CampaignId { get; set; }

    [DataMember(Order = 26)]
    public string? CampaignName { get; set; }

    [DataMember(Order = 27)]
    public string? CampaignColor { get; set; }

    [DataMember(Order = 28)]
    public string? CallEventId { get; set; }

    [DataMember(Order = 29)]
    public List<string> UsersWhoReceivedTheCall { get; set; } = [];

    [DataMember(Order = 30)]
    public string? CallTargetType { get; set; }

    [DataMember(Order = 31)]
    public string? ConferenceCallStatus { get; set; }

    [DataMember(Order = 32)]
    public bool? IsConferenceCall { get; set; }

    [DataMember(Order = 33)]
    public string? CallOutcome { get; set; }

    [DataMember(Order = 34)]
    public string? CallRecordWrapUpStatus { get; set; }

    [DataMember(Order = 35)]
    public string? SentimentAnalysis { get; set; }

    [DataMember(Order = 36)]
    public string? EmotionAnalysis { get; set; }

    [DataMember(Order = 37)]
    public string? CallTalkTimeAnalysis { get; set; }

    /// <summary>
    /// CallDuration is non-nullable and starts at 0, so an unknown duration is indistinguishable
    /// from a zero-length call.
    /// </summary>
    [DataMember(Order = 38)]
    public int CallDuration { get; set; }

    /// <summary>
    /// ActivityType defaults to "Call", and Type below defaults to a fully qualified domain model
    /// type name. Both keep these values unless a setter or deserialization replaces them.
    /// </summary>
    [DataMember(Order = 39)]
    public string ActivityType { get; set; } = "Call";

    [DataMember(Order = 40)]
    public string? UserDetails { get; set; }

    [DataMember(Order = 41)]
    public List<string> CallRecordIds { get; set; } = [];

    [DataMember(Order = 42)]
    public string? Content { get; set; }

    [DataMember(Order = 43)]
    public string? ContactsSwitch { get; set; }

    [DataMember(Order = 44)]
    public string? UserName { get; set; }

    [DataMember(Order = 45)]
    public List<BookmarkData> Bookmarks { get; set; } = [];

    [DataMember(Order = 46)]
    public List<string> ActionItems { get; set; } = [];

    /// <summary>
    /// Each entry is a CallEventData with its own SequenceNumber; the list keeps entries in the
    /// order they are added and is not sorted here.
    /// </summary>
    [DataMember(Order = 47)]
    public List<CallEventData> CallEvents { get; set; } = [];

    [DataMember(Order = 48)]
    public List<string> ConferenceCallEvents { get; set; } = [];

    [DataMember(Order = 49)]
    public List<string> AuditEvents { get; set; } = [];

    [DataMember(Order = 50)]
    public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 51)]
    public DateTime? LastModifiedDate { get; set; }

    [DataMember(Order = 52)]
    public string Type { get; set; } = "CYVITIX.Service.Datastore.Postgres.DomainModels.CallRecord";

    [DataMember(Order = 53)]
    public string? OpenAICallSummary { get; set; }

    /// <summary>
    /// CoachingTips has no initializer and stays null until assigned, unlike the other lists.
    /// </summary>
    [DataMember(Order = 54)]
    public List<CoachingTipData>? CoachingTips { get; set; }

    [DataMember(Order = 55)]
    public string? UserPhone { get; set; }

    [DataMember(Order = 56)]
    public AiInsightData? AiInsights { get; set; }

    /// <summary>
    /// Declared nullable but initialized to an empty list, so it is null only when explicitly set
    /// to null.
    /// </summary>
    [DataMember(Order = 57)]
    public List<BookmarkEventActionResponseData>? BookmarkEventActions { get; set; } = [];

    [DataMember(Order = 58)]
    public int NextStepsCount { get; set; }
}
