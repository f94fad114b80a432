/*
 * Holds a contact's full profile as a data contract: ids and remote ids for the contact and its
 * account, name, title and phone numbers, nested address and GDPR settings, ownership and audit
 * dates, free-form strings, and call and bookmark totals. CallRecordData embeds one of these as
 * ContactDetails. Almost every member is nullable; Type and the two totals are the only members
 * that start with a non-null value.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class ContactDetailsData
{
    [DataMember(Order = 1)]
    public string? Id { get; set; }

    [DataMember(Order = 2)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 3)]
    public string? AccountId { get; set; }

    [DataMember(Order = 4)]
    public string? AccountRemoteId { get; set; }

    [DataMember(Order = 5)]
    public string? AccountName { get; set; }

    [DataMember(Order = 6)]
    public string? AccountPhoneNumber { get; set; }

    [DataMember(Order = 7)]
    public string? FirstName { get; set; }

    [DataMember(Order = 8)]
    public string? LastName { get; set; }

    [DataMember(Order = 9)]
    public string? Title { get; set; }

    [DataMember(Order = 10)]
    public string? Email { get; set; }

    [DataMember(Order = 11)]
    public string? MobilePhone { get; set; }

    [DataMember(Order = 12)]
    public string? Phone { get; set; }

    [DataMember(Order = 13)]
    public AddressInformationData? AddressInformation { get; set; }

    [DataMember(Order = 14)]
    public bool? IsDeleted { get; set; }

    [DataMember(Order = 15)]
    public string? OwnerId { get; set; }

    [DataMember(Order = 16)]
    public string? PhotoUrl { get; set; }

    [DataMember(Order = 17)]
    public string? ContactType { get; set; }

    /// <summary>
    /// ScheduledCalls, SocialInfo and CustomField are plain strings, and this type neither parses
    /// nor validates any structure inside them.
    /// </summary>
    [DataMember(Order = 18)]
    public string? ScheduledCalls { get; set; }

    [DataMember(Order = 19)]
    public GdprSettingsData? GdprSettings { get; set; }

    [DataMember(Order = 20)]
    public string? JobTitle { get; set; }

    [DataMember(Order = 21)]
    public string? SocialInfo { get; set; }

    [DataMember(Order = 22)]
    public DateTime? CreatedDate { get; set; }

    [DataMember(Order = 23)]
    public string? CreatedById { get; set; }

    [DataMember(Order = 24)]
    public DateTime? LastModifiedDate { get; set; }

    /// <summary>
    /// LastCalledDate and LastCalledUtc below are separate nullable members, and nothing here keeps
    /// them in step.
    /// </summary>
    [DataMember(Order = 25)]
    public DateTime? LastCalledDate { get; set; }

    [DataMember(Order = 26)]
    public string? LastModifiedbyId { get; set; }

    /// <summary>
    /// Type defaults to a fully qualified contact domain model type name and keeps it unless
    /// replaced.
    /// </summary>
    [DataMember(Order = 27)]
    public string Type { get; set; } = "CYVITIX.Service.Datastore.Postgres.DomainModels.Contact";

    [DataMember(Order = 28)]
    public string? BulkUploadId { get; set; }

    [DataMember(Order = 29)]
    public string? CustomField { get; set; }

    [DataMember(Order = 30)]
    public string? OpenAISuggestion { get; set; }

    [DataMember(Order = 31)]
    public bool? IsIndexedContactSearch { get; set; }

    [DataMember(Order = 32)]
    public string? DisplayName { get; set; }

    /// <summary>
    /// TotalCallCount and TotalBookmarkCount are non-nullable and start at 0, so a contact with no
    /// tally reads as zero.
    /// </summary>
    [DataMember(Order = 33)]
    public int TotalCallCount { get; set; }

    [DataMember(Order = 34)]
    public DateTime? LastCalledUtc { get; set; }

    [DataMember(Order = 35)]
    public string? LastCallSentiment { get; set; }

    [DataMember(Order = 36)]
    public int TotalBookmarkCount { get; set; }
}
