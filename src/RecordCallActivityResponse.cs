/*
 * Response to recording a call activity: a Success flag plus an optional error.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class RecordCallActivityResponse : GrpcResponse
{
    /// <summary>
    /// Sets Success to false explicitly, the same as its default.
    /// </summary>
    public RecordCallActivityResponse()
    {
        Success = false;
    }

    public RecordCallActivityResponse(bool success)
    {
        Success = success;
    }

    /// <summary>
    /// The error constructor always reports Success false.
    /// </summary>
    public RecordCallActivityResponse(GrpcError error)
    {
        Error = error;
        Success = false;
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool Success { get; set; }
}
