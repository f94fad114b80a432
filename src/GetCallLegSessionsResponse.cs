/*
 * Response holding one page of call leg sessions with Pagination, or an error. The parameterless
 * and error constructors fill both with empty values, while the data constructor stores its
 * arguments unchecked.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetCallLegSessionsResponse : GrpcResponse
{
    public GetCallLegSessionsResponse()
    {
        Sessions = Array.Empty<CallLegSessionItem>();
        Pagination = new Pagination();
    }

    public GetCallLegSessionsResponse(CallLegSessionItem[] sessions, Pagination pagination)
    {
        Sessions = sessions;
        Pagination = pagination;
    }

    public GetCallLegSessionsResponse(GrpcError error)
    {
        Error = error;
        Sessions = Array.Empty<CallLegSessionItem>();
        Pagination = new Pagination();
    }

    /// <summary>
    /// Marked JsonIgnore, so JSON output omits Error while the data contract still sends it as
    /// member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public CallLegSessionItem[] Sessions { get; set; }

    [DataMember(Order = 3)]
    public Pagination Pagination { get; set; }
}
