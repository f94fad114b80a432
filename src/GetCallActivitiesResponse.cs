/*
 * Response listing a call's activities; the activities constructor sets Success true, and the
 * error constructor sets it false with an empty array.
 */
using System.Text.Json.Serialization;
using System.Runtime.Serialization;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Models.Responses;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetCallActivitiesResponse : GrpcResponse
{
    /// <summary>
    /// This form leaves Success at its default of false.
    /// </summary>
    public GetCallActivitiesResponse()
    {
        Activities = Array.Empty<CallActivityData>();
    }

    public GetCallActivitiesResponse(CallActivityData[] activities)
    {
        Activities = activities;
        Success = true;
    }

    public GetCallActivitiesResponse(GrpcError error)
    {
        Error = error;
        Activities = Array.Empty<CallActivityData>();
        Success = false;
    }

    /// <summary>
    /// Hidden from JSON output but still serialized as data member 1.
    /// </summary>
    [JsonIgnore]
    [DataMember(Order = 1)]
    public override GrpcError? Error { get; set; }

    [DataMember(Order = 2)]
    public bool Success { get; set; }

    [DataMember(Order = 3)] public CallActivityData[] Activities { get; set; }
}
