/*
 * Response for call status counts: date range strings, a total and a missed count, and a
 * CallStatusCountsData breakdown, or an error. StartDate and EndDate are declared first but carry
 * Order 2 and 3, after Error at 1, because the Order values, not declaration position, set
 * serialization order.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Response model for call status counts
/// </summary>
[DataContract]
public class GetCallStatusCountsResponse : GrpcResponse
{
    [DataMember(Order = 2)] public string StartDate { get; set; } = string.Empty;
    [DataMember(Order = 3)] public string EndDate { get; set; } = string.Empty;
    public GetCallStatusCountsResponse()
    {
        // Initialize with empty CallStatusCountsData to allow direct property access
        Counts = new CallStatusCountsData();
    }

    /// <summary>
    /// Fills every data member except Error from the arguments; counts is stored as given.
    /// </summary>
    public GetCallStatusCountsResponse(string startDate, string endDate, int total, int missed, CallStatusCountsData counts)
    {
        StartDate = startDate;
        EndDate = endDate;
        Total = total;
        Missed = missed;
        Counts = counts;
    }

    /// <summary>
    /// Leaves StartDate and EndDate empty and Total and Missed at zero.
    /// </summary>
    public GetCallStatusCountsResponse(GrpcError error)
    {
        Error = error;
        Counts = new CallStatusCountsData();
    }

    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    /// <summary>
    /// Total and Missed are plain ints, so an unset value reads as 0.
    /// </summary>
    [DataMember(Order = 4)]
    public int Total { get; set; }

    [DataMember(Order = 5)]
    public int Missed { get; set; }

    /// <summary>
    /// Gets the CallStatusCountsData instance
    /// </summary>
    [DataMember(Order = 6)]
    public CallStatusCountsData Counts { get; set; }
}
