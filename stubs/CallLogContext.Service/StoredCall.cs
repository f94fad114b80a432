// Stand-in for the call-log service: one call as the in-memory store keeps it.
using CYVITIX.CallLogContext.Contract.Models;

namespace CallLogContext.Service;

/// <summary>
/// The stored CallLogData, with what the operations need beside it.
/// </summary>
public sealed class StoredCall(string tenantCode, CallLogData log)
{
    public string TenantCode { get; } = tenantCode;

    public CallLogData Log { get; } = log;

    public bool IsDeleted { get; set; }

    public string? PartyId { get; set; }

    public string? ContactId { get; set; }

    public string? ContactName { get; set; }

    public string? CustomerAccountId { get; set; }

    public string? RoutingTargetType { get; set; }

    public string? RoutingTargetId { get; set; }

    /// <summary>
    /// The transfers, in order, as hops of the call-leg report.
    /// </summary>
    public List<CallLegRouteHopDto> Transfers { get; } = [];

    public Dictionary<string, PostAgentMessageRequest> Messages { get; } = [];

    public List<CallActivityData> Activities { get; } = [];

    /// <summary>
    /// The canonical status (a key of CallLogStatusVariations.All) of the stored raw status.
    /// </summary>
    public string NormalisedStatus =>
        CallLogStatusVariations.All.FirstOrDefault(status => status.Value.Contains(Log.Status)).Key ?? "unknown";

    public DateTime? StartedAt => Log.StartedAtUtc ?? Log.CreatedDate;

    /// <summary>
    /// The user the call was last transferred to, else the call's own user.
    /// </summary>
    public string? FinalAgentId => Transfers.LastOrDefault(hop => hop.Kind == "user")?.Id ?? Log.UserId;
}
