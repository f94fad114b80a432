using CYVITIX.CallLogContext.Contract.Models;

namespace CallLogContext.Tests;

public class RecordingDetailsDataTests
{
    [Fact]
    public void MicAndPhoneUrlsAreDerivedFromTheLossyUrl()
    {
        var details = new RecordingDetailsData { LossyRecordingUrl = "syncmd/tenant/call.mp3" };

        Assert.Equal("syncmd/tenant/call-mic.mp3", details.MicRecordingUrl);
        Assert.Equal("syncmd/tenant/call-phone.mp3", details.PhoneRecordingUrl);
    }

    [Fact]
    public void AnExplicitUrlWinsOverTheDerivedOne()
    {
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
