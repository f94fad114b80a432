using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

/// <summary>
/// Request model for syncing call records by time range
/// </summary>
[DataContract]
public class SyncCallRecordsRequest
{
    /// <summary>
    /// Start datetime for filtering call records (UTC)
    /// </summary>
    [DataMember(Order = 1)]
    public DateTime StartTime { get; set; }

    /// <summary>
    /// End datetime for filtering call records (UTC)
    /// </summary>
    [DataMember(Order = 2)]
    public DateTime EndTime { get; set; }

    /// <summary>
    /// Tenant code for isolation (use "ALL" for cross-tenant sync jobs)
    /// </summary>
    [DataMember(Order = 3)]
    public string TenantCode { get; set; } = string.Empty;
        
    /// <summary>
    /// Kafka stream name for resolving job credentials
    /// Only needed when TenantCode is "ALL" to look up the correct Twilio credentials
    /// </summary>
    [DataMember(Order = 4)]
    public string StreamName { get; set; } = string.Empty;
}
