/*
 * Result of a call record sync run: a message plus success and total counts, with Error kept out
 * of JSON but sent as member 1.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class SyncCallRecordsResponse : GrpcResponse
{
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }
    
    [DataMember(Order = 2)]
    public string Message { get; set; } = string.Empty;
    
    /// <summary>
    /// Both counts default to 0.
    /// </summary>
    [DataMember(Order = 3)]
    public int SuccessCount { get; set; }
    
    [DataMember(Order = 4)]
    public int TotalCount { get; set; }
}
