/*
 * Carries one call event as a flat data contract: identifiers, party numbers, status, sequence
 * position, timing, location fields for both ends of the call, and verification and error details.
 * It holds no logic, and CallRecordData keeps a list of these in its CallEvents member. Each
 * DataMember Order value fixes the member's place in the serialized contract, so new members
 * should take new numbers at the end rather than renumbering existing ones.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallEventData
{
    [DataMember(Order = 1)]
    public string? AccountSid { get; set; }

    [DataMember(Order = 2)]
    public string? ParentCallSid { get; set; }

    [DataMember(Order = 3)]
    public string? CallSid { get; set; }

    [DataMember(Order = 4)]
    public string? Called { get; set; }

    [DataMember(Order = 5)]
    public string? CallbackSource { get; set; }

    [DataMember(Order = 6)]
    public string? CallStatus { get; set; }

    /// <summary>
    /// SequenceNumber is a non-nullable int, so an event without one reads as 0 and cannot be told
    /// apart from a real sequence value of 0.
    /// </summary>
    [DataMember(Order = 7)]
    public int SequenceNumber { get; set; }

    [DataMember(Order = 8)]
    public string? To { get; set; }

    [DataMember(Order = 9)]
    public string? From { get; set; }

    [DataMember(Order = 10)]
    public string? Direction { get; set; }

    [DataMember(Order = 11)]
    public DateTime? Timestamp { get; set; }

    /// <summary>
    /// CallDuration is non-nullable and starts at 0, whereas Timestamp above is nullable, so only
    /// the timestamp can be absent.
    /// </summary>
    [DataMember(Order = 12)]
    public int CallDuration { get; set; }

    [DataMember(Order = 13)]
    public string? CalledZip { get; set; }

    [DataMember(Order = 14)]
    public string? CalledCity { get; set; }

    [DataMember(Order = 15)]
    public string? CalledState { get; set; }

    [DataMember(Order = 16)]
    public string? CalledCountry { get; set; }

    [DataMember(Order = 17)]
    public string? ToCity { get; set; }

    [DataMember(Order = 18)]
    public string? ToState { get; set; }

    [DataMember(Order = 19)]
    public string? ToZip { get; set; }

    [DataMember(Order = 20)]
    public string? ToCountry { get; set; }

    [DataMember(Order = 21)]
    public string? CallerCity { get; set; }

    [DataMember(Order = 22)]
    public string? CallerCountry { get; set; }

    [DataMember(Order = 23)]
    public string? CallerZip { get; set; }

    [DataMember(Order = 24)]
    public string? CallerState { get; set; }

    [DataMember(Order = 25)]
    public string? FromCountry { get; set; }

    [DataMember(Order = 26)]
    public string? FromCity { get; set; }

    [DataMember(Order = 27)]
    public string? FromZip { get; set; }

    [DataMember(Order = 28)]
    public string? FromState { get; set; }

    [DataMember(Order = 29)]
    public string? VerificationStatus { get; set; }

    [DataMember(Order = 30)]
    public string? ErrorMessage { get; set; }

    [DataMember(Order = 31)]
    public string? SipResponseCode { get; set; }
}
