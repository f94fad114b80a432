/*
 * Input for posting an agent message on a call, optionally as a reply to a parent message.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class PostAgentMessageRequest
{
    [DataMember(Order = 1)]
    public string? CallId { get; set; }
    [DataMember(Order = 2)]
    public string? Message { get; set; }
    /// <summary>
    /// MessageType defaults to "Text" when not set.
    /// </summary>
    [DataMember(Order = 3)]
    public string MessageType { get; set; } = "Text";
    [DataMember(Order = 4)]
    public string? ParentMessageId { get; set; }
    [DataMember(Order = 5)]
    public bool IsReply { get; set; }
}
