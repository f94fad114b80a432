/*
 * Response to posting an agent message, returning the new message id and a status flag, or an
 * error.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class PostAgentMessageResponse : GrpcResponse
{
    /// <summary>
    /// Leaves MessageId null and Status false.
    /// </summary>
    public PostAgentMessageResponse()
    {
    }

    public PostAgentMessageResponse(string messageId, bool status)
    {
        MessageId = messageId;
        Status = status;
    }

    public PostAgentMessageResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Excluded from JSON, but still sent as data member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public string? MessageId { get; set; }
    [DataMember(Order = 3)]
    public bool Status { get; set; }
}
