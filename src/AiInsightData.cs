/*
 * Data contract for a call's analysis results: a sentiment label with an optional score, topics,
 * two summary lengths, risk flags and talk-time percentages.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class AiInsightData
{
    /// <summary>
    /// A new instance starts with an empty label and empty topic and flag lists, so code reading a
    /// freshly built object needs no null checks there.
    /// </summary>
    [DataMember(Order = 1)]
    public string OverallSentiment { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public double? SentimentScore { get; set; }

    [DataMember(Order = 3)]
    public string? PrimaryTopic { get; set; }

    [DataMember(Order = 4)]
    public List<string> SecondaryTopics { get; set; } = [];

    [DataMember(Order = 5)]
    public string? SummaryShort { get; set; }

    [DataMember(Order = 6)]
    public string? SummaryDetailed { get; set; }

    [DataMember(Order = 7)]
    public List<string> RiskFlags { get; set; } = [];

    [DataMember(Order = 8)]
    public double? AgentTalkTimePercent { get; set; }

    [DataMember(Order = 9)]
    public double? CustomerTalkTimePercent { get; set; }

    [DataMember(Order = 10)]
    public double? SilencePercent { get; set; }
}
