/*
 * Response contract that extends GrpcResponse with a Message string defaulting to empty.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallLogContextResponse : GrpcResponse
{
    /// <summary>
    /// JsonIgnore drops Error from System.Text.Json output, while DataMember keeps it in the data
    /// contract at Order 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public string Message { get; set; } = string.Empty;
}
