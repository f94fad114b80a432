/*
 * Reply contract for an account assignment, which extends GrpcResponse with a message and a
 * success flag.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class AssignAccountResponse : GrpcResponse
{
    /// <summary>
    /// The override gives Error data member order 1, while JsonIgnore keeps it out of
    /// System.Text.Json output.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public string Message { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public bool Success { get; set; }
}
