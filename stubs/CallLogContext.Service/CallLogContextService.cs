// Stand-in for the call-log service: ICallLogContextService over calls kept in memory. There is no
// database and no telephony provider; each operation works from its request fields.
using System.Globalization;
using System.Reflection;
using CYVITIX.CallLogContext.Contract.Models;
using CYVITIX.CallLogContext.Contract.Services;
using CYVITIX.Service.Base.Models;
using CYVITIX.Service.Base.Services.Context;
using ProtoBuf;
using ProtoBuf.Grpc;

namespace CallLogContext.Service;

public class CallLogContextService : ICallLogContextService
{
    /// <summary>
    /// A route of more hops is shown as this many labels, the rest counted in HiddenCount.
    /// </summary>
    private const int RouteLabelCount = 4;

    private static readonly string[] ActiveStatuses = ["initiating", "ringing", "in-progress", "on-hold", "queued"];

    private readonly List<StoredCall> _calls = [];

    public Task<CallLogContextResponse?> GetWelcomeMessageAsync(CallLogContextRequest request, CallContext context = default) =>
        Locked(() => new CallLogContextResponse { Message = $"Welcome to the call-log service, {request.Name}!" });

    public Task<SyncCallRecordsResponse?> SyncCallRecordsAsync(SyncCallRecordsRequest request, CallContext context = default) =>
        Sync(request, context, "v1");

    public Task<SyncCallRecordsResponse?> SyncCallRecordsV2Async(SyncCallRecordsRequest request, CallContext context = default) =>
        Sync(request, context, "v2");

    public Task<AssignAccountResponse?> AssignAccountAsync(AssignAccountRequest request, CallContext context = default) => Locked(() =>
    {
        var call = Find(Tenant(null, context), log => log.RemoteId == request.FiveNineSessionId);
        if (call is null)
        {
            return new AssignAccountResponse { Message = $"No call is stored for session {request.FiveNineSessionId}." };
        }

        call.CustomerAccountId = request.CustomerAccountId;
        call.ContactId = request.CustomerContactId;
        call.ContactName = request.CustomerName;
        call.Log.ModifiedDate = DateTime.UtcNow;
        return new AssignAccountResponse { Success = true, Message = $"Call {call.Log.Id} assigned to account {request.CustomerAccountId}." };
    });

    public Task<GetCallListResponse?> GetCallListAsync(GetCallListRequest request, CallContext context = default) => Locked(() =>
    {
        var calls = Calls(Tenant(null, context)).Where(call =>
            (request.UserId is null || call.Log.UserId == request.UserId)
            && InRange(call.StartedAt, request.StartTime, request.EndTime)
            && (request.ContactPhoneNumber is null || call.ContactId == request.ContactPhoneNumber || call.Log.CustomerPhone == request.ContactPhoneNumber)
            && (request.PartyId is null || call.PartyId == request.PartyId)
            && (request.CallMedium is null || call.Log.CallMedium == request.CallMedium));
        var (page, pagination) = Page(calls, request.OrderBy, request.OrderDirection, request.Offset, request.Limit);
        return new GetCallListResponse(page.Select(ListItem).ToArray(), pagination);
    });

    public Task<GetCallLegSessionsResponse?> GetCallLegSessionsAsync(GetCallLegSessionsRequest request, CallContext context = default) => Locked(() =>
    {
        var calls = Calls(Tenant(null, context)).Where(call =>
            InRange(call.StartedAt, request.StartTime, request.EndTime)
            && (request.UserId is null || call.FinalAgentId == request.UserId)
            && (request.InboundNumber is null || call.Log.AgentPhone == request.InboundNumber)
            && (request.EntryPointType is null || call.RoutingTargetType == request.EntryPointType)
            && (request.CallMedium is null || call.Log.CallMedium == request.CallMedium)
            && (request.CallDirection is null || call.Log.CallDirection == request.CallDirection)
            && (request.Status is null || LegStatus(call) == request.Status)
            && (request.Search is null || new[] { call.Log.CustomerPhone, call.FinalAgentId, call.Log.AgentPhone }
                .Any(value => value?.Contains(request.Search, StringComparison.OrdinalIgnoreCase) == true))
            && (request.HasRoutePath is null || call.Transfers.Count > 0 == request.HasRoutePath));
        var (page, pagination) = Page(calls, request.OrderBy, request.OrderDirection, request.Offset, request.Limit);
        return new GetCallLegSessionsResponse(page.Select(LegSession).ToArray(), pagination);
    });

    public Task<GetCallStatusCountsResponse?> GetCallStatusCountsAsync(GetCallStatusCountsRequest request, CallContext context = default) => Locked(() =>
    {
        if (!TryParseDate(request.StartDate, out var start) || !TryParseDate(request.EndDate, out var end))
        {
            return new GetCallStatusCountsResponse(new GrpcError(400, "StartDate and EndDate must be ISO 8601 dates."));
        }

        var calls = Calls(Tenant(request.TenantCode, context)).Where(call =>
            (request.UserId is null || call.Log.UserId == request.UserId)
            && InRange(call.StartedAt, start, end)
            && (request.InboundNumber is null || call.Log.AgentPhone == request.InboundNumber)).ToList();
        int Count(params string[] statuses) => calls.Count(call => statuses.Contains(call.NormalisedStatus));
        var counts = new CallStatusCountsData
        {
            // Every call counted was created in the range.
            Created = calls.Count,
            Initiating = Count("initiating"),
            Ringing = Count("ringing"),
            Voicemail = Count("voicemail"),
            Completed = Count("completed"),
            NoAnswer = Count("no-answer")
        };
        return new GetCallStatusCountsResponse(request.StartDate ?? string.Empty, request.EndDate ?? string.Empty, calls.Count, Count("no-answer", "busy"), counts);
    });

    public Task<DeleteCallRecordResponse?> DeleteCallRecordAsync(DeleteCallRecordRequest request, CallContext context = default) => Locked(() =>
    {
        var call = Find(Tenant(request.TenantCode, context), log => log.Id == request.CallRecordId);
        if (call is null)
        {
            return new DeleteCallRecordResponse(NotFound("call", request.CallRecordId));
        }

        call.IsDeleted = true;
        return new DeleteCallRecordResponse(true);
    });

    public Task<GetCallDetailsResponse?> GetCallDetailsAsync(GetCallDetailsRequest request, CallContext context = default) =>
        Details(Tenant(null, context), log => log.Id == request.CallId, request.CallId);

    public Task<GetCallDetailsResponse?> GetCallDetailsByRemoteIdAsync(GetCallDetailsByRemoteIdRequest request, CallContext context = default) =>
        Details(Tenant(request.TenantCode, context), log => log.RemoteId == request.CallRemoteId, request.CallRemoteId);

    public Task<UpdateCallLogResponse?> UpdateCallLogAsync(UpdateCallLogRequest request, CallContext context = default) =>
        Update(request, Tenant(request.TenantCode, context), log => log.Id == request.CallId, request.CallId);

    public Task<UpdateCallLogResponse?> UpdateCallLogByRemoteIdAsync(UpdateCallLogByRemoteIdRequest request, CallContext context = default)
    {
        // Fields 1 to 33 of the two requests match number for number, so this one reads as an
        // UpdateCallLogRequest whose CallId holds the remote id.
        var update = Serializer.ChangeType<UpdateCallLogByRemoteIdRequest, UpdateCallLogRequest>(request);
        return Update(update, Tenant(null, context), log => log.RemoteId == request.CallRemoteId, request.CallRemoteId);
    }

    public Task<GetActiveCallListResponse?> GetActiveCallListAsync(GetActiveCallListRequest request, CallContext context = default) => Locked(() =>
    {
        var calls = Calls(Tenant(null, context)).Where(call =>
            ActiveStatuses.Contains(call.NormalisedStatus)
            && (request.AgentId is null || call.Log.UserId == request.AgentId)
            && (request.TeamId is null || call.Log.TeamId == request.TeamId)
            && InRange(call.StartedAt, request.StartDate, request.EndDate));
        var pageSize = request.PageSize ?? 10;
        var (page, pagination) = Page(calls, null, null, ((request.Page ?? 1) - 1) * pageSize, pageSize);
        return new GetActiveCallListResponse(page.Select(ActiveItem).ToArray(), pagination);
    });

    public Task<PostAgentMessageResponse?> PostAgentMessageAsync(PostAgentMessageRequest request, CallContext context = default) => Locked(() =>
    {
        var call = Find(Tenant(null, context), log => log.Id == request.CallId);
        if (call is null)
        {
            return new PostAgentMessageResponse(NotFound("call", request.CallId));
        }
        if (!string.IsNullOrEmpty(request.ParentMessageId) && !call.Messages.ContainsKey(request.ParentMessageId))
        {
            return new PostAgentMessageResponse(NotFound("message", request.ParentMessageId));
        }

        var messageId = Guid.NewGuid().ToString();
        call.Messages[messageId] = request;
        return new PostAgentMessageResponse(messageId, true);
    });

    public Task<GetExistingCallRecordRemoteIdsResponse?> GetExistingCallRecordRemoteIdsAsync(GetExistingCallRecordRemoteIdsRequest request, CallContext context = default) => Locked(() =>
        new GetExistingCallRecordRemoteIdsResponse
        {
            RemoteIds = Calls(Tenant(request.TenantCode, context))
                .Where(call => !string.IsNullOrEmpty(call.Log.RemoteId) && InRange(call.Log.CreatedDate, request.DateFrom, request.DateTo))
                .Select(call => call.Log.RemoteId!)
                .ToList()
        });

    public Task<CreateCallLogResponse?> CreateCallLogAsync(CreateCallLogRequest request, CallContext context = default) => Locked(() =>
        Store(Tenant(request.TenantCode, context), new CallLogData
        {
            RemoteId = request.RemoteId,
            UserId = request.UserId ?? User(context),
            TeamId = request.TeamId,
            CustomerPhone = request.CustomerPhone,
            AgentPhone = request.AgentPhone,
            CRMObjectId = request.CRMObjectId,
            CRMObjectType = request.CRMObjectType,
            Status = request.InitialStatus ?? "initiating",
            CallDirection = request.CallDirection,
            CallMedium = request.CallMedium ?? string.Empty,
            AllowedToRecord = request.RecordingConsent ?? false,
            CallOutcome = request.CallOutcome,
            IsConferenceCall = request.IsConferenceCall ?? false,
            CampaignId = request.CampaignId,
            CallEventId = request.CallEventId
        }, request.PartyId, null));

    public Task<CreateCallLogResponse?> CreateRocketScribeCallLogAsync(CreateRocketScribeCallLogRequest request, CallContext context = default) => Locked(() =>
        Store(Tenant(null, context), new CallLogData
        {
            RemoteId = request.RemoteId,
            UserId = User(context),
            CustomerPhone = request.CustomerPhone,
            Status = "initiating",
            StartedAtUtc = request.StartedAtUtc
        }, null, request.ContactName));

    public Task<CreateRecordedCallResponse?> CreateRecordedCallAsync(CreateRecordedCallRequest request, CallContext context = default) => Locked(() =>
    {
        // The customer is the caller of an inbound call and the one called on an outbound call.
        var inbound = string.Equals(request.CallDirection, "inbound", StringComparison.OrdinalIgnoreCase);
        var startedAt = request.StartedAtUtc ?? DateTime.UtcNow;
        var log = new CallLogData
        {
            UserId = User(context),
            CustomerPhone = inbound ? request.From : request.To,
            AgentPhone = inbound ? request.To : request.From,
            Status = "completed",
            CallDirection = request.CallDirection,
            CallMedium = "recorded",
            CallDurationSeconds = request.DurationSeconds ?? 0,
            StartedAtUtc = startedAt,
            EndedAtUtc = request.DurationSeconds is { } duration ? startedAt.AddSeconds(duration) : null
        };
        var created = Store(Tenant(request.TenantCode, context), log, null, null);
        return new CreateRecordedCallResponse
        {
            CallId = created.CallLogId,
            CallMedium = log.CallMedium,
            CallDirection = log.CallDirection,
            IsNewCallFlow = request.IsNewCallFlow,
            UserId = log.UserId
        };
    });

    public Task<RecordCallActivityResponse?> RecordCallActivityAsync(RecordCallActivityRequest request, CallContext context = default) => Locked(() =>
    {
        var call = Find(Tenant(null, context), log => log.Id == request.CallId);
        if (call is null)
        {
            return new RecordCallActivityResponse(NotFound("call", request.CallId));
        }

        var metadata = request.Metadata is null ? new Dictionary<string, string>() : new Dictionary<string, string>(request.Metadata);
        if (request.AgentId is not null)
        {
            metadata["AgentId"] = request.AgentId;
        }
        call.Activities.Add(new CallActivityData { ActivityType = request.ActivityType, Metadata = metadata, CreatedDate = DateTime.UtcNow });
        return new RecordCallActivityResponse(true);
    });

    public Task<GetCallActivitiesResponse> GetCallActivitiesAsync(GetCallActivitiesRequest request, CallContext context = default) => Locked(() =>
    {
        var call = Find(Tenant(null, context), log => log.Id == request.CallId);
        return call is null
            ? new GetCallActivitiesResponse(NotFound("call", request.CallId))
            : new GetCallActivitiesResponse(call.Activities.ToArray());
    })!;

    /// <summary>
    /// Runs an operation under the store's lock.
    /// </summary>
    private Task<T?> Locked<T>(Func<T> operation) where T : class
    {
        lock (_calls)
        {
            return Task.FromResult<T?>(operation());
        }
    }

    private static string? User(CallContext context) => context.RequestHeaders?.GetValue(IRequestData.UserIdHeader);

    /// <summary>
    /// The request's tenant where it names one, else the caller's tenant from the headers.
    /// </summary>
    private static string Tenant(string? requested, CallContext context) =>
        string.IsNullOrEmpty(requested) ? context.RequestHeaders?.GetValue(IRequestData.TenantCodeHeader) ?? string.Empty : requested;

    private static GrpcError NotFound(string what, string? id) => new(404, $"No {what} {id} is stored.");

    private static bool InRange(DateTime? value, DateTime? from, DateTime? to) =>
        (from is null || value >= from) && (to is null || value <= to);

    private static bool TryParseDate(string? text, out DateTime? date)
    {
        date = null;
        if (string.IsNullOrEmpty(text))
        {
            return true;
        }
        var parsed = DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var value);
        date = value;
        return parsed;
    }

    /// <summary>
    /// The tenant's calls that are not deleted.
    /// </summary>
    private IEnumerable<StoredCall> Calls(string tenant) => _calls.Where(call => !call.IsDeleted && call.TenantCode == tenant);

    private StoredCall? Find(string tenant, Func<CallLogData, bool> match) => Calls(tenant).FirstOrDefault(call => match(call.Log));

    /// <summary>
    /// Stores a new call, or answers the tenant's call that already has its remote id.
    /// </summary>
    private CreateCallLogResponse Store(string tenant, CallLogData log, string? partyId, string? contactName)
    {
        var existing = string.IsNullOrEmpty(log.RemoteId) ? null : Find(tenant, stored => stored.RemoteId == log.RemoteId);
        var call = existing ?? new StoredCall(tenant, log) { PartyId = partyId, ContactName = contactName };
        if (existing is null)
        {
            log.Id = Guid.NewGuid().ToString();
            log.CreatedDate = log.ModifiedDate = DateTime.UtcNow;
            _calls.Add(call);
        }

        return new CreateCallLogResponse
        {
            CallLogId = call.Log.Id,
            AlreadyExists = existing is not null,
            Status = call.Log.Status ?? string.Empty,
            Party = call.PartyId is null ? null : new CallLogPartyData { Id = call.PartyId, DisplayName = call.ContactName, Phone = call.Log.CustomerPhone }
        };
    }

    private Task<UpdateCallLogResponse?> Update(UpdateCallLogRequest update, string tenant, Func<CallLogData, bool> match, string id) => Locked(() =>
    {
        var call = Find(tenant, match);
        if (call is null)
        {
            return new UpdateCallLogResponse(NotFound("call", id));
        }

        var log = call.Log;
        log.RemoteId = update.RemoteId ?? log.RemoteId;
        log.CRMObjectId = update.CRMObjectId ?? log.CRMObjectId;
        log.CRMObjectType = update.CRMObjectType ?? log.CRMObjectType;
        log.UserId = update.UserId ?? log.UserId;
        log.AgentPhone = update.AgentPhone ?? log.AgentPhone;
        log.TeamId = update.TeamId ?? log.TeamId;
        log.CustomerPhone = update.CustomerPhone ?? log.CustomerPhone;
        log.AllowedToRecord = update.AllowedToRecord ?? log.AllowedToRecord;
        log.Status = update.Status ?? log.Status;
        log.CallDirection = update.CallDirection ?? log.CallDirection;
        log.CallMedium = update.CallMedium ?? log.CallMedium;
        log.CampaignId = update.CampaignId ?? log.CampaignId;
        log.CallEventId = update.CallEventId ?? log.CallEventId;
        log.IsConferenceCall = update.IsConferenceCall ?? log.IsConferenceCall;
        log.ConferenceCallStatus = update.ConferenceCallStatus ?? log.ConferenceCallStatus;
        log.CallOutcome = update.CallOutcome ?? log.CallOutcome;
        log.CallRecordWrapUpStatus = update.CallRecordWrapUpStatus ?? log.CallRecordWrapUpStatus;
        log.CallDurationSeconds = update.CallDurationSeconds ?? log.CallDurationSeconds;
        log.StartedAtUtc = update.StartedAtUtc ?? log.StartedAtUtc;
        log.AnsweredAtUtc = update.AnsweredAtUtc ?? log.AnsweredAtUtc;
        log.EndedAtUtc = update.EndedAtUtc ?? log.EndedAtUtc;
        log.ModifiedDate = DateTime.UtcNow;
        call.PartyId = update.PartyId ?? call.PartyId;
        call.RoutingTargetType = update.RoutingTargetType ?? call.RoutingTargetType;
        call.RoutingTargetId = update.RoutingTargetId ?? call.RoutingTargetId;
        if (update.TransferType is not null || update.TransferredToUserId is not null || update.TransferredToTeamId is not null)
        {
            call.Transfers.Add(new CallLegRouteHopDto
            {
                Type = update.TransferType,
                Id = update.TransferredToUserId ?? update.TransferredToTeamId,
                Kind = update.TransferredToUserId is null ? "team" : "user",
                AtUtc = update.TransferredAtUtc ?? DateTime.UtcNow
            });
        }

        return new UpdateCallLogResponse(true, "Call updated.") { UpdatedCallId = log.Id };
    });

    private Task<GetCallDetailsResponse?> Details(string tenant, Func<CallLogData, bool> match, string id) => Locked(() =>
    {
        var call = Find(tenant, match);
        if (call is null)
        {
            return new GetCallDetailsResponse(NotFound("call", id));
        }

        var log = call.Log;
        return new GetCallDetailsResponse
        {
            CallRecord = new CallRecordData
            {
                Id = log.Id,
                TenantCode = call.TenantCode,
                RemoteId = log.RemoteId,
                UserId = log.UserId,
                TeamId = log.TeamId,
                CustomerPhone = log.CustomerPhone,
                UserPhone = log.AgentPhone,
                ContactId = call.ContactId,
                ContactDetails = call.ContactId is null && call.ContactName is null
                    ? null
                    : new ContactDetailsData { Id = call.ContactId, AccountId = call.CustomerAccountId, DisplayName = call.ContactName },
                AllowedToRecord = log.AllowedToRecord,
                Status = log.Status,
                CallDirection = log.CallDirection,
                CallMedium = log.CallMedium,
                CampaignId = log.CampaignId,
                CallEventId = log.CallEventId,
                IsConferenceCall = log.IsConferenceCall,
                ConferenceCallStatus = log.ConferenceCallStatus,
                CallOutcome = log.CallOutcome,
                CallRecordWrapUpStatus = log.CallRecordWrapUpStatus,
                CallDuration = log.CallDurationSeconds,
                CreatedDate = log.CreatedDate,
                LastModifiedDate = log.ModifiedDate
            }
        };
    });

    /// <summary>
    /// Counts the stored calls of the range: no telephony provider is reached here.
    /// </summary>
    private Task<SyncCallRecordsResponse?> Sync(SyncCallRecordsRequest request, CallContext context, string version) => Locked(() =>
    {
        if (request.StartTime > request.EndTime)
        {
            return new SyncCallRecordsResponse { Error = new GrpcError(400, "StartTime is after EndTime.") };
        }
        var allTenants = request.TenantCode == "ALL";
        if (allTenants && string.IsNullOrEmpty(request.StreamName))
        {
            return new SyncCallRecordsResponse { Error = new GrpcError(400, "A StreamName is needed when TenantCode is ALL.") };
        }

        var tenant = Tenant(request.TenantCode, context);
        var count = _calls.Count(call => !call.IsDeleted && (allTenants || call.TenantCode == tenant) && InRange(call.StartedAt, request.StartTime, request.EndTime));
        return new SyncCallRecordsResponse
        {
            Message = $"Sync {version}: {count} stored call records in range; no telephony provider is connected.",
            TotalCount = count,
            SuccessCount = count
        };
    });

    /// <summary>
    /// Orders the calls by a CallLogData property (CreatedDate when none is named or found),
    /// descending unless ASC is asked for, and takes one page.
    /// </summary>
    private static (List<StoredCall> Page, Pagination Pagination) Page(IEnumerable<StoredCall> calls, string? orderBy, string? orderDirection, int? offset, int? limit)
    {
        var property = typeof(CallLogData).GetProperty(orderBy ?? string.Empty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
            ?? typeof(CallLogData).GetProperty(nameof(CallLogData.CreatedDate))!;
        var ordered = string.Equals(orderDirection, "ASC", StringComparison.OrdinalIgnoreCase)
            ? calls.OrderBy(call => property.GetValue(call.Log))
            : calls.OrderByDescending(call => property.GetValue(call.Log));
        var all = ordered.ToList();
        var skip = Math.Max(offset ?? 0, 0);
        var page = all.Skip(skip).Take(limit ?? all.Count).ToList();
        return (page, new Pagination { Count = all.Count, Offset = skip, Limit = limit });
    }

    private static CallListResponseData ListItem(StoredCall call) => new()
    {
        CallRecordId = call.Log.Id,
        ContactId = call.ContactId,
        ContactPhone = call.Log.CustomerPhone,
        ContactName = call.ContactName,
        Status = call.Log.Status,
        CallDuration = call.Log.CallDurationSeconds,
        CallDirection = call.Log.CallDirection,
        CallDate = call.StartedAt,
        AllowedToRecord = call.Log.AllowedToRecord,
        UserId = call.Log.UserId,
        CallMedium = call.Log.CallMedium,
        RemoteId = call.Log.RemoteId
    };

    private static ActiveCallListItem ActiveItem(StoredCall call) => new()
    {
        AgentId = call.Log.UserId,
        CustomerId = call.ContactId,
        CustomerName = call.ContactName,
        CallId = call.Log.Id,
        CallRemoteId = call.Log.RemoteId,
        CreatedAt = call.Log.CreatedDate,
        CallMedium = call.Log.CallMedium,
        CallStatus = call.Log.Status,
        CallDirection = call.Log.CallDirection,
        CustomerNumber = call.Log.CustomerPhone,
        TeamId = call.Log.TeamId
    };

    private static CallLegReportStatus LegStatus(StoredCall call) => call.NormalisedStatus switch
    {
        "completed" or "in-progress" => CallLegReportStatus.Answered,
        "no-answer" or "busy" => CallLegReportStatus.NoAnswer,
        "voicemail" => CallLegReportStatus.Voicemail,
        _ => CallLegReportStatus.Abandoned
    };

    private static CallLegSessionItem LegSession(StoredCall call)
    {
        var labels = call.Transfers.Take(RouteLabelCount).Select(hop => hop.Id ?? hop.Type ?? string.Empty).ToList();
        return new CallLegSessionItem
        {
            CallLogId = call.Log.Id,
            StartedAtUtc = call.StartedAt,
            SourcePhone = call.Log.CustomerPhone,
            EntryPoint = call.RoutingTargetType is null
                ? null
                : new CallLegEntryPointDto { Type = call.RoutingTargetType, Id = call.RoutingTargetId, Did = call.Log.AgentPhone },
            RoutePath = call.Transfers.Count == 0
                ? null
                : new CallLegRoutePathDto { Labels = labels, HiddenCount = call.Transfers.Count - labels.Count, Hops = call.Transfers },
            TransferCount = call.Transfers.Count,
            FinalAgent = call.FinalAgentId is null ? null : new CallLegFinalAgentDto { UserId = call.FinalAgentId },
            TotalDurationSeconds = call.Log.CallDurationSeconds,
            Status = LegStatus(call)
        };
    }
}
