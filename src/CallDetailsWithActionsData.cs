/*
 * Aggregate contract that pairs a call record with lists of related SMS, email, case, opportunity,
 * callback and note records. On a new instance every list starts empty and the record starts as a
 * fresh object.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallDetailsWithActionsData
{
    [DataMember(Order = 1)]
    public CallRecordData CallRecord { get; set; } = new();

    [DataMember(Order = 2)]
    public List<SmsRecordData> Sms { get; set; } = [];

    [DataMember(Order = 3)]
    public List<EmailRecordData> Email { get; set; } = [];

    [DataMember(Order = 4)]
    public List<CaseData> Case { get; set; } = [];

    [DataMember(Order = 5)]
    public List<OpportunityData> Opportunity { get; set; } = [];

    /// <summary>
    /// Callback entries are DomainCallEventData items, not a dedicated callback type.
    /// </summary>
    [DataMember(Order = 6)]
    public List<DomainCallEventData> Callback { get; set; } = [];

    [DataMember(Order = 7)]
    public List<NoteData> Notes { get; set; } = [];
}
