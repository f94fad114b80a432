/*
 * Carries a case's id, number, subject, description, status, priority, linked contact id and
 * creation date. Id starts as an empty string while every other member is nullable, so only Id
 * starts with a non-null value.
 */
using System;
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CaseData
{
    [DataMember(Order = 1)]
    public string Id { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public string? CaseNumber { get; set; }

    [DataMember(Order = 3)]
    public string? Subject { get; set; }

    [DataMember(Order = 4)]
    public string? Description { get; set; }

    [DataMember(Order = 5)]
    public string? Status { get; set; }

    [DataMember(Order = 6)]
    public string? Priority { get; set; }

    [DataMember(Order = 7)]
    public string? ContactId { get; set; }

    [DataMember(Order = 8)]
    public DateTime? CreatedDate { get; set; }
}
