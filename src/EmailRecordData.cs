/*
 * Data contract for one email record, listed in GetCallDetailsResponse.Email; members serialize by
 * their Order numbers, so renumbering one changes how serialized data lines up.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class EmailRecordData
{
    /// <summary>
    /// Id starts as an empty string; every other member is nullable and stays null until set.
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? UserId { get; set; }

    [DataMember(Order = 3)]
    public string? TeamId { get; set; }

    [DataMember(Order = 4)]
    public string? ContactId { get; set; }

    [DataMember(Order = 5)]
    public string? Subject { get; set; }

    [DataMember(Order = 6)]
    public string? Body { get; set; }

    [DataMember(Order = 7)]
    public string? ToAddress { get; set; }

    [DataMember(Order = 8)]
    public string? FromAddress { get; set; }

    [DataMember(Order = 9)]
    public DateTime? CreatedDate { get; set; }
}
