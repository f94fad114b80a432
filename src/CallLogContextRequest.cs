/*
 * Request contract with a single Name string that starts empty, not null.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallLogContextRequest
{
    [DataMember(Order = 1)]
    public string Name { get; set; } = string.Empty;
}
