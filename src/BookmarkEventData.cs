/*
 * Data contract for a single detected bookmark event. It holds the matching rule id, the matched
 * text, a confidence value, the channel, where the event occurred, and its category and source.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class BookmarkEventData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? RuleId { get; set; }

    [DataMember(Order = 3)]
    public string MatchedText { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public double Confidence { get; set; }

    [DataMember(Order = 5)]
    public string Channel { get; set; } = string.Empty;

    /// <summary>
    /// Double, so the offset keeps fractions of a second, unlike the whole-second ints in
    /// BookmarkData, and it is stored alongside the absolute Timestamp.
    /// </summary>
    [DataMember(Order = 6)]
    public double OffsetSeconds { get; set; }

    [DataMember(Order = 7)]
    public DateTime Timestamp { get; set; }

    [DataMember(Order = 8)]
    public string Category { get; set; } = string.Empty;

    [DataMember(Order = 9)]
    public string Source { get; set; } = string.Empty;
}
