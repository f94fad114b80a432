/*
 * Maps twelve canonical call status keys to the spellings grouped under each. Every array starts
 * with its own key, and no spelling appears under two keys, so a reverse lookup is unambiguous.
 */
using System.Collections.Generic;

namespace CYVITIX.CallLogContext.Contract.Models;

public static class CallLogStatusVariations
{
    /// <summary>
    /// Built once on first use with the default case-sensitive comparer; for example, "canceled"
    /// and "cancelled" both fall under "failed".
    /// </summary>
    public static IReadOnlyDictionary<string, string[]> All { get; } = new Dictionary<string, string[]>
    {
        ["initiating"] = ["initiating", "initializing", "created", "initiated", "pcreated"],
        ["ringing"] = ["ringing", "dialing"],
        ["in-progress"] = ["in-progress", "inprogress", "answered", "active"],
        ["on-hold"] = ["on-hold", "paused"],
        ["queued"] = ["queued"],
        ["completed"] = ["completed", "ended", "hangup"],
        ["voicemail"] = ["voicemail"],
        ["no-answer"] = ["no-answer", "noanswer"],
        ["busy"] = ["busy"],
        ["failed"] = ["failed", "canceled", "cancelled"],
        ["forwarded"] = ["forwarded", "diverted"],
        ["unknown"] = ["unknown"]
    };
}
