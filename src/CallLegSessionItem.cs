/*
 * Data contracts for one call-leg report row: the call log id, start time, source phone, entry
 * point, a route path of labels and hops, a transfer count, the final agent, total duration and a
 * status. The nested DTOs hang off nullable members of the row, so readers must null-check
 * EntryPoint, RoutePath and FinalAgent.
 */
using System.Runtime.Serialization;

namespace CYVITIX.CallLogContext.Contract.Models;

[DataContract]
public class CallLegSessionItem
{
    [DataMember(Order = 1)]
    public string CallLogId { get; set; } = string.Empty;

    [DataMember(Order = 2)]
    public DateTime? StartedAtUtc { get; set; }

    [DataMember(Order = 3)]
    public string? SourcePhone { get; set; }

    [DataMember(Order = 4)]
    public CallLegEntryPointDto? EntryPoint { get; set; }

    [DataMember(Order = 5)]
    public CallLegRoutePathDto? RoutePath { get; set; }

    /// <summary>
    /// Plain int, so zero covers both no transfers and a value that was never set.
    /// </summary>
    [DataMember(Order = 6)]
    public int TransferCount { get; set; }

    [DataMember(Order = 7)]
    public CallLegFinalAgentDto? FinalAgent { get; set; }

    /// <summary>
    /// Whole seconds. Nothing here derives it from StartedAtUtc or the hop times, so it can differ
    /// from them.
    /// </summary>
    [DataMember(Order = 8)]
    public int TotalDurationSeconds { get; set; }

    [DataMember(Order = 9)]
    public CallLegReportStatus Status { get; set; }
}

[DataContract]
public class CallLegEntryPointDto
{
    [DataMember(Order = 1)]
    public string? Type { get; set; }

    [DataMember(Order = 2)]
    public string? Id { get; set; }

    [DataMember(Order = 3)]
    public string? Label { get; set; }

    [DataMember(Order = 4)]
    public string? Did { get; set; }
}

[DataContract]
public class CallLegRoutePathDto
{
    /// <summary>
    /// Labels and Hops are independent lists with no enforced length relation, and HiddenCount is a
    /// separate number that is not checked against either list.
    /// </summary>
    [DataMember(Order = 1)]
    public List<string> Labels { get; set; } = [];

    [DataMember(Order = 2)]
    public int HiddenCount { get; set; }

    [DataMember(Order = 3)]
    public List<CallLegRouteHopDto> Hops { get; set; } = [];
}

[DataContract]
public class CallLegRouteHopDto
{
    [DataMember(Order = 1)]
    public string? Type { get; set; }

    [DataMember(Order = 2)]
    public string? Id { get; set; }

    [DataMember(Order = 3)]
    public string? Name { get; set; }

    [DataMember(Order = 4)]
    public string? Kind { get; set; }

    /// <summary>
    /// A hop with a null AtUtc has no time to sort by.
    /// </summary>
    [DataMember(Order = 5)]
    public DateTime? AtUtc { get; set; }
}

[DataContract]
public class CallLegFinalAgentDto
{
    /// <summary>
    /// Both members are optional, so a final agent can carry an id without a display name or the
    /// other way round.
    /// </summary>
    [DataMember(Order = 1)]
    public string? UserId { get; set; }

    [DataMember(Order = 2)]
    public string? DisplayName { get; set; }
}
