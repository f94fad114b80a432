/*
 * Links a call record to CRM objects through optional string ids and an object type;
 * CallRecordData holds one of these as CrmLinkData.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CrmLinkDataModel
{
    [DataMember(Order = 1)]
    public string? CallTaskRemoteId { get; set; }

    [DataMember(Order = 2)]
    public string? CrmObjectType { get; set; }

    [DataMember(Order = 3)]
    public string? CrmObjectId { get; set; }

    /// <summary>
    /// IsDemoData is a plain bool, so an unset value reads as false.
    /// </summary>
    [DataMember(Order = 4)]
    public bool IsDemoData { get; set; }

    [DataMember(Order = 5)]
    public string? CallActivityId { get; set; }

    [DataMember(Order = 6)]
    public string? TranscriptionAttachmentId { get; set; }
}
