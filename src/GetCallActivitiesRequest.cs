/*
 * Input naming the single call whose activities are requested.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class GetCallActivitiesRequest
{
    [DataMember(Order = 1)]
    public string CallId { get; set; } = string.Empty;
}
