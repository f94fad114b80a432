using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Individual transcript segment data protocol buffer contract.
/// Represents a single transcribed utterance with speaker identification and timestamp.
/// </summary>
[DataContract]
public class TranscriptSegmentData
{
    /// <summary>
    /// Unique identifier for this transcript segment
    /// </summary>
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    /// <summary>
    /// Start time offset in milliseconds from the beginning of the call
    /// </summary>
    [DataMember(Order = 2)]
    public string StartTime { get; set; } = string.Empty;

    /// <summary>
    /// End time offset in milliseconds from the beginning of the call  
    /// </summary>
    [DataMember(Order = 3)]
    public string EndTime { get; set; } = string.Empty;

    /// <summary>
    /// Name of the speaker
    /// </summary>
    [DataMember(Order = 4)]
    public string SpeakerName { get; set; } = string.Empty;

    /// <summary>
    /// Type of speaker (e.g., "Agent", "Customer", "System")
    /// </summary>
    [DataMember(Order = 5)]
    public string SpeakerType { get; set; } = string.Empty;

    /// <summary>
    /// Transcribed text content for this segment
    /// </summary>
    [DataMember(Order = 6)]
    public string Content { get; set; } = string.Empty;
}
