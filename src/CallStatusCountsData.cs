/*
 * Holds six per-status call counts, each a non-nullable int starting at 0. There is no total
 * member, and Created and Initiating are kept as separate counters.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallStatusCountsData
{
    [DataMember(Order = 1)]
    public int Created { get; set; }

    [DataMember(Order = 2)]
    public int Ringing { get; set; }

    [DataMember(Order = 3)]
    public int Voicemail { get; set; }

    [DataMember(Order = 4)]
    public int Completed { get; set; }

    [DataMember(Order = 5)]
    public int Initiating { get; set; }

    [DataMember(Order = 6)]
    public int NoAnswer { get; set; }
}
