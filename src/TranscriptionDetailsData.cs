/*
 * Transcription summary carried as a data contract with four members.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Transcription details of a call
/// </summary>
[DataContract]
public class TranscriptionDetailsData
{
    /// <summary>
    /// HasTranscription is a plain bool, false by default, while language, word count and provider
    /// are nullable.
    /// </summary>
    [DataMember(Order = 1)]
    public bool HasTranscription { get; set; }

    [DataMember(Order = 2)]
    public string? TranscriptionLanguage { get; set; }

    [DataMember(Order = 3)]
    public int? TranscriptionWordCount { get; set; }

    [DataMember(Order = 4)]
    public string? TranscriptionProvider { get; set; }
}
