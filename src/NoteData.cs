/*
 * Data contract for one note, carried in GetCallDetailsResponse.Notes; only Id defaults to empty,
 * and the rest stay null until set.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class NoteData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? Title { get; set; }

    [DataMember(Order = 3)]
    public string? Body { get; set; }

    [DataMember(Order = 4)]
    public string? UserId { get; set; }

    [DataMember(Order = 5)]
    public string? ContactId { get; set; }

    [DataMember(Order = 6)]
    public DateTime? CreatedDate { get; set; }
}
