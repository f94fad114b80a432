using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// GDPR consent settings for a contact
/// </summary>
[DataContract]
public class GdprSettingsData
{
    /// <summary>
    /// Whether calls are allowed
    /// </summary>
    [DataMember(Order = 1)]
    public string? CallConsent { get; set; }

    /// <summary>
    /// Whether SMS messages are allowed
    /// </summary>
    [DataMember(Order = 2)]
    public string? SMSConsent { get; set; }

    /// <summary>
    /// Whether emails are allowed
    /// </summary>
    [DataMember(Order = 3)]
    public string? EmailConsent { get; set; }
}
