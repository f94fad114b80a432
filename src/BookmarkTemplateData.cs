/*
 * Data contract for a bookmark template: name, colour and icon, type and visibility, an archived
 * flag, a remote id and trigger strings. BookmarkData refers to one through BookmarkTemplate.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class BookmarkTemplateData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string Name { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Colour { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string Icon { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string BookmarkType { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public string Visibility { get; set; } = string.Empty;

    /// <summary>
    /// An unset flag reads as false.
    /// </summary>
    [DataMember(Order = 7)]
    public bool IsArchived { get; set; }

    [DataMember(Order = 8)]
    public string RemoteId { get; set; } = string.Empty;

    [DataMember(Order = 9)]
    public List<string> Triggers { get; set; } = [];
}
