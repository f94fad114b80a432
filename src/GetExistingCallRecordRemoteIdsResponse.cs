/*
 * Response listing existing call record remote ids, or an error.
 */
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetExistingCallRecordRemoteIdsResponse : GrpcResponse
{
    /// <summary>
    /// Unlike the other responses here, Error has no JsonIgnore, so JSON output includes it.
    /// </summary>
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }
    
    [DataMember(Order = 2)]
    public List<string> RemoteIds { get; set; } = new();
}
