/*
 * Data contracts describing a party: identity and name fields, contact details, call statistics,
 * phone numbers, and links to records in outside systems through ExternalLinkData.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class PartyDetailsData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Type { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string DisplayName { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string? PhotoUrl { get; set; }

    [DataMember(Order = 5)]
    public string? FirstName { get; set; }

    [DataMember(Order = 6)]
    public string? LastName { get; set; }

    [DataMember(Order = 7)]
    public string? Title { get; set; }

    [DataMember(Order = 8)]
    public string? JobTitle { get; set; }

    [DataMember(Order = 9)]
    public string? Email { get; set; }

    [DataMember(Order = 10)]
    public string? WebSite { get; set; }

    /// <summary>
    /// Non-nullable count, so an unset value reads as 0 while LastCalledUtc stays null.
    /// </summary>
    [DataMember(Order = 11)]
    public int TotalCallCount { get; set; }

    [DataMember(Order = 12)]
    public DateTime? LastCalledUtc { get; set; }

    [DataMember(Order = 13)]
    public string? LastCallSentiment { get; set; }

    /// <summary>
    /// Both lists start empty on a new instance, so callers can add numbers and links without
    /// creating the list first.
    /// </summary>
    [DataMember(Order = 14)]
    public List<string> PhoneNumbers { get; set; } = [];

    [DataMember(Order = 15)]
    public List<ExternalLinkData> ExternalLinks { get; set; } = [];
}

[DataContract]
public class ExternalLinkData
{
    /// <summary>
    /// Every member is an optional string, so an entry with all three null is still a valid value.
    /// </summary>
    [DataMember(Order = 1)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 2)]
    public string? ObjectType { get; set; }

    [DataMember(Order = 3)]
    public string? System { get; set; }
}
