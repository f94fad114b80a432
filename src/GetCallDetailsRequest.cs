using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for getting call details
/// </summary>
[DataContract]
public class GetCallDetailsRequest
{
    /// <summary>
    /// Gets or sets the call identifier to retrieve details for
    /// </summary>
    [DataMember(Order = 1)]
    public string CallId { get; set; } = string.Empty;
}
