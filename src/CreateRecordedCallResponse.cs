/*
 * Result of creating a recorded call: call id, medium, optional user and team ids, direction and
 * the call-flow flag. The GrpcError constructor sets only Error, so CallId, CallMedium and
 * CallDirection stay empty and IsNewCallFlow stays false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CreateRecordedCallResponse : GrpcResponse
{
    public CreateRecordedCallResponse() { }

    public CreateRecordedCallResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public string CallId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string CallMedium { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string? UserId { get; set; }

    [DataMember(Order = 5)]
    public string? TeamId { get; set; }

    [DataMember(Order = 6)]
    public bool IsNewCallFlow { get; set; }

    [DataMember(Order = 7)]
    public string CallDirection { get; set; } = string.Empty;
}
