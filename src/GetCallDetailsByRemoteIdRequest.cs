using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for getting call details by remote call identifier
/// </summary>
[DataContract]
public class GetCallDetailsByRemoteIdRequest
{
    /// <summary>
    /// The remote call identifier to retrieve details for (e.g., from twilio or other call management system)
    /// </summary>
    [DataMember(Order = 1)]
    public string CallRemoteId { get; set; } = string.Empty;

    /// <summary>
    /// The tenant code to retrieve details for
    /// </summary>
    [DataMember(Order = 2)]
    public string TenantCode { get; set; } = string.Empty;
}
