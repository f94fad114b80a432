/*
 * Data contract for one bookmark in a call. It holds a position and capture window in whole
 * seconds, the current template and earlier template ids, the attached transcript segments,
 * status, tags, type and remote id.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class BookmarkData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// As a non-nullable int, an unset value reads as 0 and looks the same as a mark at zero.
    /// </summary>
    [DataMember(Order = 2)]
    public int DurationIntoCallInSeconds { get; set; }

    [DataMember(Order = 3)]
    public int PrePostCaptureTimeInSeconds { get; set; }

    [DataMember(Order = 4)]
    public BookmarkTemplateData? BookmarkTemplate { get; set; }

    [DataMember(Order = 5)]
    public List<string> HistoricBookmarkTemplateIds { get; set; } = [];

    [DataMember(Order = 6)]
    public List<TranscriptSegmentData> TranscriptionSegments { get; set; } = [];

    /// <summary>
    /// Deletion is carried as a flag, so a list of bookmarks can include deleted ones unless the
    /// list is filtered.
    /// </summary>
    [DataMember(Order = 7)]
    public bool IsDeleted { get; set; }

    /// <summary>
    /// Non-nullable, so an unset date is DateTime.MinValue.
    /// </summary>
    [DataMember(Order = 8)]
    public DateTime CreatedDate { get; set; }

    [DataMember(Order = 9)]
    public string? RejectReason { get; set; }

    [DataMember(Order = 10)]
    public string Status { get; set; } = string.Empty;

    [DataMember(Order = 11)]
    public List<string> Tags { get; set; } = [];

    [DataMember(Order = 12)]
    public string Type { get; set; } = string.Empty;

    [DataMember(Order = 13)]
    public string RemoteId { get; set; } = string.Empty;
}
