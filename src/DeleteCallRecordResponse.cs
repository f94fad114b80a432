/*
 * Reports whether a call record was deleted, or carries a GrpcError.
 */
using System.Runtime.Serialization;
using System.Text.Json.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class DeleteCallRecordResponse : GrpcResponse
{
    /// <summary>
    /// Sets only Error, so IsDeleted stays false on the error path.
    /// </summary>
    public DeleteCallRecordResponse(GrpcError error)
    {
        Error = error;
    }

    /// <summary>
    /// Sets only IsDeleted and leaves Error at its default.
    /// </summary>
    public DeleteCallRecordResponse(bool isDeleted)
    {
        IsDeleted = isDeleted;
    }

    protected DeleteCallRecordResponse()
    { }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError Error { get; set; }

    [DataMember(Order = 2)]
    public bool IsDeleted { get; set; }
}
