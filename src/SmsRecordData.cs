/*
 * Data contract for one SMS record, carried in GetCallDetailsResponse.Sms, with message text,
 * number, template title, remote id and delivery status.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class SmsRecordData
{
    /// <summary>
    /// Id starts empty; every other member is nullable and null until set.
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? UserId { get; set; }

    [DataMember(Order = 3)]
    public string? TeamId { get; set; }

    [DataMember(Order = 4)]
    public string? ContactId { get; set; }

    [DataMember(Order = 5)]
    public string? Message { get; set; }

    [DataMember(Order = 6)]
    public string? Number { get; set; }

    [DataMember(Order = 7)]
    public string? TemplateTitle { get; set; }

    [DataMember(Order = 8)]
    public string? RemoteId { get; set; }

    [DataMember(Order = 9)]
    public string? DeliveryStatus { get; set; }

    [DataMember(Order = 10)]
    public DateTime? CreatedDate { get; set; }
}
