using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Response model for getting a list of call records
/// </summary>
[DataContract]
public class GetCallListResponse : GrpcResponse
{
    /// <summary>
    /// Default construction gives an empty page so serialisation never meets a null array.
    /// </summary>
    public GetCallListResponse()
    {
        CallRecords = Array.Empty<CallListResponseData>();
        Pagination = new Pagination();
    }

    public GetCallListResponse(CallListResponseData[] callRecords, Pagination pagination)
    {
        CallRecords = callRecords;
        Pagination = pagination;
    }

    /// <summary>
    /// Error replies still carry an empty CallRecords array and empty Pagination.
    /// </summary>
    public GetCallListResponse(GrpcError error)
    {
        Error = error;
        CallRecords = Array.Empty<CallListResponseData>();
        Pagination = new Pagination();
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    /// <summary>
    /// Gets or sets the array of call records for the current page
    /// </summary>
    [DataMember(Order = 2)]
    public CallListResponseData[] CallRecords { get; set; }

    /// <summary>
    /// Gets or sets the pagination information
    /// </summary>
    [DataMember(Order = 3)]
    public Pagination Pagination { get; set; }
}
