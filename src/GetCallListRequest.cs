using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for getting a list of call records
/// </summary>
[DataContract]
public class GetCallListRequest
{
    /// <summary>
    /// Gets or sets the user ID to filter call records by
    /// </summary>
    [DataMember(Order = 1)]
    public string? UserId { get; set; }

    /// <summary>
    /// Gets or sets the start time for filtering call records
    /// </summary>
    [DataMember(Order = 2)]
    public DateTime? StartTime { get; set; }

    /// <summary>
    /// Gets or sets the end time for filtering call records
    /// </summary>
    [DataMember(Order = 3)]
    public DateTime? EndTime { get; set; }

    /// <summary>
    /// Gets or sets the contact ID or phone number to search for
    /// This field allows searching by both contact ID and phone number
    /// </summary>
    [DataMember(Order = 4)]
    public string? ContactPhoneNumber { get; set; }

    /// <summary>
    /// Gets or sets the offset for pagination
    /// </summary>
    [DataMember(Order = 5)]
    public int? Offset { get; set; } = 0;

    /// <summary>
    /// Gets or sets the limit for pagination
    /// </summary>
    [DataMember(Order = 6)]
    public int? Limit { get; set; } = 25;

    /// <summary>
    /// Gets or sets the order by field
    /// </summary>
    [DataMember(Order = 7)]
    public string? OrderBy { get; set; } = "CreatedDate";

    /// <summary>
    /// Gets or sets the order direction (ASC or DESC)
    /// </summary>
    [DataMember(Order = 8)]
    public string? OrderDirection { get; set; } = "DESC";

    /// <summary>
    /// Gets or sets the party ID to filter call records by
    /// </summary>
    [DataMember(Order = 9)]
    public string? PartyId { get; set; }

    /// <summary>
    /// Optional medium filter added as field 10; earlier field numbers stay as they are.
    /// </summary>
    [DataMember(Order = 10)]
    public string? CallMedium { get; set; }
}
