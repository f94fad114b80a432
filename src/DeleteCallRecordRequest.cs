/*
 * Identifies the call record to delete, with an optional tenant code.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class DeleteCallRecordRequest
{
    public DeleteCallRecordRequest(string callRecordId)
    {
        CallRecordId = callRecordId;
    }

    /// <summary>
    /// Leaves CallRecordId empty rather than null when an instance is built without an id.
    /// </summary>
    protected DeleteCallRecordRequest()
    {
        CallRecordId = string.Empty;
    }

    [DataMember(Order = 1)]
    public string CallRecordId { get; set; }

    [DataMember(Order = 2)]
    public string? TenantCode { get; set; }
}
