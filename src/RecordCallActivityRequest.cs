/*
 * Input recording one activity of a given type on a call, with an optional agent and optional
 * string metadata.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class RecordCallActivityRequest
{
    [DataMember(Order = 1)]
    public string CallId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string ActivityType { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string? AgentId { get; set; }

    /// <summary>
    /// Metadata may be null.
    /// </summary>
    [DataMember(Order = 4)]
    public Dictionary<string, string>? Metadata { get; set; }
}
