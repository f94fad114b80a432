using System.Text.Json.Serialization;
using Newtonsoft.Json;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Represents the normalized status of an individual call leg (session). Both JSON converters are
/// attached, so the status is written as its name, not its number, under either serializer.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
[System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
public enum CallLegReportStatus
{
    Answered,
    NoAnswer,
    Abandoned,
    Voicemail
}
