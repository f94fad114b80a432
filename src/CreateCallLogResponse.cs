/*
 * Result of creating a call log: a call log id, an AlreadyExists flag, a status string and
 * optional party details, on top of the GrpcResponse base. The parameterless constructor builds a
 * result to be filled in. The GrpcError constructor sets only Error, leaving CallLogId and Status
 * empty and AlreadyExists false.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CreateCallLogResponse : GrpcResponse
{
    public CreateCallLogResponse() { }

    public CreateCallLogResponse(GrpcError error)
    {
        Error = error;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public string CallLogId { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public bool AlreadyExists { get; set; }

    [DataMember(Order = 4)]
    public string Status { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public CallLogPartyData? Party { get; set; }
}

/// <summary>
/// Party details carried in the response; Id starts empty and the other fields may be null.
/// </summary>
[DataContract]
public class CallLogPartyData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? PartyType { get; set; }

    [DataMember(Order = 3)]
    public string? DisplayName { get; set; }

    [DataMember(Order = 4)]
    public string? FirstName { get; set; }

    [DataMember(Order = 5)]
    public string? LastName { get; set; }

    [DataMember(Order = 6)]
    public string? Email { get; set; }

    [DataMember(Order = 7)]
    public string? Phone { get; set; }
}
