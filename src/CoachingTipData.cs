/*
 * Data contract for one coaching tip. Type, source, severity and title are required strings,
 * description and selected text are optional, and the last two members record acknowledgement.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CoachingTipData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string TipType { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    public string Source { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string Severity { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public string Title { get; set; } = string.Empty;

    [DataMember(Order = 6)]
    public string? Description { get; set; }

    [DataMember(Order = 7)]
    public string? SelectedText { get; set; }

    /// <summary>
    /// The flag and AcknowledgedAtUtc are independent, so a tip can be acknowledged with no
    /// recorded time.
    /// </summary>
    [DataMember(Order = 8)]
    public bool IsAcknowledged { get; set; }

    [DataMember(Order = 9)]
    public DateTime? AcknowledgedAtUtc { get; set; }
}
