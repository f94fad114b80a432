/*
 * Aggregate contract that bundles one call log with its optional party details and analysis, plus
 * lists of coaching tips, bookmark events and bookmark event actions.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallDetailsData
{
    /// <summary>
    /// Starts as an empty CallLogData rather than null, so a newly constructed instance always has
    /// a call log to read.
    /// </summary>
    [DataMember(Order = 1)]
    public CallLogData CallLog { get; set; } = new();

    [DataMember(Order = 2)]
    public PartyDetailsData? PartyDetails { get; set; }

    [DataMember(Order = 3)]
    public AIInsightData? AIInsight { get; set; }

    [DataMember(Order = 4)]
    public List<CoachingTipData> CoachingTips { get; set; } = [];

    [DataMember(Order = 5)]
    public List<BookmarkEventData> Bookmarks { get; set; } = [];

    [DataMember(Order = 6)]
    public List<BookmarkEventActionData> BookmarkEventActions { get; set; } = [];
}
