using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for getting existing call record RemoteId values
/// </summary>
[DataContract]
public class GetExistingCallRecordRemoteIdsRequest
{
    /// <summary>
    /// TenantCode defaults to empty; both date bounds are optional.
    /// </summary>
    [DataMember(Order = 1)]
    public string TenantCode { get; set; } = string.Empty;
    [DataMember(Order = 2)]
    public DateTime? DateFrom { get; set; }
    [DataMember(Order = 3)]
    public DateTime? DateTo { get; set; }
}
