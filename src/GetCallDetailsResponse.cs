using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Response model for getting call details with related data
/// </summary>
[DataContract]
public class GetCallDetailsResponse : GrpcResponse
{
    /// <summary>
    /// Every related list starts empty, so a reply with only a call record still serialises empty
    /// lists, not nulls.
    /// </summary>
    public GetCallDetailsResponse()
    {
        Sms = new();
        Email = new();
        Case = new();
        Opportunity = new();
        Callback = new();
        Notes = new();
    }

    /// <summary>
    /// The error form also gets empty lists, and CallRecord stays null, so callers should read
    /// Error before CallRecord.
    /// </summary>
    public GetCallDetailsResponse(GrpcError error)
    {
        Error = error;
        Sms = new();
        Email = new();
        Case = new();
        Opportunity = new();
        Callback = new();
        Notes = new();
    }

    /// <summary>
    /// Hidden from JSON output but still sent over gRPC as field 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    /// <summary>
    /// Gets or sets the call record details
    /// </summary>
    [DataMember(Order = 2)]
    public CallRecordData? CallRecord { get; set; }

    /// <summary>
    /// Gets or sets the SMS records related to the call
    /// </summary>
    [DataMember(Order = 3)]
    public List<SmsRecordData> Sms { get; set; }

    /// <summary>
    /// Gets or sets the Email records related to the call
    /// </summary>
    [DataMember(Order = 4)]
    public List<EmailRecordData> Email { get; set; }

    /// <summary>
    /// Gets or sets the Case records related to the call
    /// </summary>
    [DataMember(Order = 5)]
    public List<CaseData> Case { get; set; }

    /// <summary>
    /// Gets or sets the Opportunity records related to the call
    /// </summary>
    [DataMember(Order = 6)]
    public List<OpportunityData> Opportunity { get; set; }

    /// <summary>
    /// Gets or sets the Callback records related to the call
    /// </summary>
    [DataMember(Order = 7)]
    public List<DomainCallEventData> Callback { get; set; }

    /// <summary>
    /// Gets or sets the Notes records related to the call
    /// </summary>
    [DataMember(Order = 8)]
    public List<NoteData> Notes { get; set; }
}
