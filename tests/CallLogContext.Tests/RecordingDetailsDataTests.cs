/*
 * Checks how RecordingDetailsData gives the mic and phone URLs. Unless they are set explicitly,
 * they come from LossyRecordingUrl with "-mic" or "-phone" put before the extension, and they
 * follow later changes to it.
 */
using CYVITIX.CallLogContext.Contract.Models;

namespace CallLogContext.Tests;

public class RecordingDetailsDataTests
{
    /// <summary>
    /// "a.m" gives "a-mic.m", so the suffix goes before an extension of any length, not only before
    /// known audio types.
    /// </summary>
    [Theory]
    [InlineData("syncmd/tenant/call.mp3", "syncmd/tenant/call-mic.mp3", "syncmd/tenant/call-phone.mp3")]
    [InlineData("syncmd/tenant/call.webm", "syncmd/tenant/call-mic.webm", "syncmd/tenant/call-phone.webm")]
    [InlineData("a.m", "a-mic.m", "a-phone.m")]
    public void MicAndPhoneUrlsAreDerivedFromTheLossyUrl(string lossy, string mic, string phone)
    {
        var details = new RecordingDetailsData { LossyRecordingUrl = lossy };

        Assert.Equal(mic, details.MicRecordingUrl);
        Assert.Equal(phone, details.PhoneRecordingUrl);
    }

    [Fact]
    public void TheDerivedUrlsFollowAChangedLossyUrl()
    {
        var details = new RecordingDetailsData { LossyRecordingUrl = "syncmd/tenant/call.mp3" };
        // Both URLs are read once before the change, so a value computed on first read would show
        // up as stale below.
        _ = (details.MicRecordingUrl, details.PhoneRecordingUrl);

        details.LossyRecordingUrl = "syncmd/tenant/call.ogg";

        Assert.Equal("syncmd/tenant/call-mic.ogg", details.MicRecordingUrl);
        Assert.Equal("syncmd/tenant/call-phone.ogg", details.PhoneRecordingUrl);
    }

    [Fact]
    public void AnExplicitUrlWinsOverTheDerivedOne()
    {
        // Explicitly set URLs are returned as given, even when they differ in folder and extension
        // from the lossy URL.
        var details = new RecordingDetailsData
        {
            LossyRecordingUrl = "syncmd/tenant/call.mp3",
            MicRecordingUrl = "other/mic.wav",
            PhoneRecordingUrl = "other/phone.wav"
        };

        Assert.Equal("other/mic.wav", details.MicRecordingUrl);
        Assert.Equal("other/phone.wav", details.PhoneRecordingUrl);
    }
}
