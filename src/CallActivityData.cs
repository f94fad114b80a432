/*
 * Data contract for one logged call activity: a type string, optional string-to-string metadata
 * and an optional creation time.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallActivityData
{
    [DataMember(Order = 1)]
    public string ActivityType { get; set; } = string.Empty;

    /// <summary>
    /// Null and an empty dictionary are distinct states here.
    /// </summary>
    [DataMember(Order = 2)]
    public Dictionary<string, string>? Metadata { get; set; }

    [DataMember(Order = 3)]
    public DateTime? CreatedDate { get; set; }
}
