/*
 * Response for the active call list, carrying one page of calls with Pagination, or an error; the
 * parameterless and error constructors fill both with empty values.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetActiveCallListResponse : GrpcResponse
{
    public GetActiveCallListResponse()
    {
        Calls = Array.Empty<ActiveCallListItem>();
        Pagination = new Pagination();
    }

    /// <summary>
    /// Stores the given array and pagination references as they are, with no null checks.
    /// </summary>
    public GetActiveCallListResponse(ActiveCallListItem[] calls, Pagination pagination)
    {
        Calls = calls;
        Pagination = pagination;
    }

    public GetActiveCallListResponse(GrpcError error)
    {
        Error = error;
        Calls = Array.Empty<ActiveCallListItem>();
        Pagination = new Pagination();
    }

    /// <summary>
    /// Error is serialized as data member 1 but skipped by System.Text.Json.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public ActiveCallListItem[] Calls { get; set; }

    [DataMember(Order = 3)]
    public Pagination Pagination { get; set; }
}
