using System.Runtime.Serialization;
using CYVITIX.Service.Base.Attributes;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Recording details of a call
/// </summary>
[DataContract]
public class RecordingDetailsData
{
    /// <summary>
    /// Remote recording identifier (e.g., Twilio RecordingSid)
    /// Used as the primary key for upsert operations to ensure idempotency
    /// </summary>
    [DataMember(Order = 1)]
    public string RemoteId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string RemoteRecordingUrl { get; set; } = string.Empty;

    [DataMember(Order = 3)]
    [AttachSharedAccessToken]
    public string RecordingUrl { get; set; } = string.Empty;

    [DataMember(Order = 4)]
    public string LossyRecordingUrl { get; set; } = string.Empty;

    [DataMember(Order = 5)]
    public int DurationInSeconds { get; set; }

    [DataMember(Order = 6)]
    public int RecordingChannels { get; set; }

    [DataMember(Order = 7)]
    public DateTime CreatedTime { get; set; }

    [DataMember(Order = 8)]
    public string RecordingStatus { get; set; } = string.Empty;

    [DataMember(Order = 9)]
    public string RecordingService { get; set; } = string.Empty;

    [DataMember(Order = 10)]
    public string RecordingCallSid { get; set; } = string.Empty;

    /// <summary>
    /// Backing field; empty means derive the URL from LossyRecordingUrl on each read.
    /// </summary>
    private string _micRecordingUrl = string.Empty;
    [DataMember(Order = 11)]
    [AttachSharedAccessToken]
    public string MicRecordingUrl
    {
        // The derived value is not stored, so it follows later changes to LossyRecordingUrl.
        get
        {
            // Calculate mic recording URL from LossyRecordingUrl if not explicitly set
            if (string.IsNullOrEmpty(_micRecordingUrl) && !string.IsNullOrEmpty(LossyRecordingUrl))
            {
                // Insert -mic before the file extension
                // e.g., syncmd/.../file.mp3 -> syncmd/.../file-mic.mp3
                var extension = Path.GetExtension(LossyRecordingUrl);
                // The extension keeps its dot and may be of any length, or empty:
                // "a/file.mp3" gives base "a/file" and the result "a/file-mic.mp3".
                var baseUrl = LossyRecordingUrl[..^extension.Length];
                return $"{baseUrl}-mic{extension}";
            }
            return _micRecordingUrl;
        }
        // An explicit non-empty value always wins over the derived one.
        set => _micRecordingUrl = value;
    }

    private string _phoneRecordingUrl = string.Empty;
    [DataMember(Order = 12)]
    [AttachSharedAccessToken]
    public string PhoneRecordingUrl
    {
        // Same derive rule as MicRecordingUrl, with a "-phone" suffix instead.
        get
        {
            // Calculate phone recording URL from LossyRecordingUrl if not explicitly set
            if (string.IsNullOrEmpty(_phoneRecordingUrl) && !string.IsNullOrEmpty(LossyRecordingUrl))
            {
                // Insert -phone before the file extension
                // e.g., syncmd/.../file.mp3 -> syncmd/.../file-phone.mp3
                var extension = Path.GetExtension(LossyRecordingUrl);
                // "a/file.mp3" becomes "a/file-phone.mp3", and "a/file.webm" "a/file-phone.webm".
                var baseUrl = LossyRecordingUrl[..^extension.Length];
                return $"{baseUrl}-phone{extension}";
            }
            return _phoneRecordingUrl;
        }
        set => _phoneRecordingUrl = value;
    }
}
