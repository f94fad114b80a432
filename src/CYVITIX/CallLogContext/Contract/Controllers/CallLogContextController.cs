/*
 * Exposes the call log operations as authorized HTTP endpoints, each passing its input straight to
 * an ICallLogContextService that is found anew on every request. Every action runs the same steps
 * in the same order. It resolves the service through the discovery wrapper with the request's
 * cancellation token, and returns a not-available response if none is found. Otherwise it builds a
 * call context from the injected request data, shapes the input into the service's request model,
 * and hands the service's result to FormatResponse. The controller keeps no state beyond its two
 * injected dependencies, so actions do not depend on each other or on call order.
 */
using Asp.Versioning;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using CYVITIX.CallLogContext.Contract.Models;
using CYVITIX.CallLogContext.Contract.Services;
using CYVITIX.Service.Base.Controllers;
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.CallLogContext.Contract.Controllers;

/// <summary>
/// Set on the class, these attributes apply to every action below. Each endpoint needs an
/// authorized caller, and all of them declare JSON as their response content type.
/// </summary>
[Authorize]
[Produces("application/json")]
public class CallLogContextController : ApiController
{
    /// <summary>
    /// The service is resolved through this wrapper on each request rather than injected directly.
    /// That lets an action find that no instance is available and answer with a not-available
    /// response instead of failing at construction.
    /// </summary>
    private readonly IDiscoverableService<ICallLogContextService> _callLogContextServiceDiscovery;
    /// <summary>
    /// This is read only when building the call context in each action; the controller never
    /// inspects it itself.
    /// </summary>
    private readonly IRequestData _requestData;

    /// <summary>
    /// The logger is not stored here; it is passed to the ApiController base.
    /// </summary>
    public CallLogContextController(IDiscoverableService<ICallLogContextService> callLogContextServiceDiscovery,
                                                            ILogger<CallLogContextController> logger,
                                                            IRequestData requestData) : base(logger)
    {
        _callLogContextServiceDiscovery = callLogContextServiceDiscovery;
        _requestData = requestData;
    }

    /// <summary>
    /// The attribute has no template, so this GET answers on the controller's own route. The name
    /// query value is copied into a CallLogContextRequest as given.
    /// </summary>
    [HttpGet]
    [ProducesResponseType(typeof(ObjectResponse<CallLogContextResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetWelcomeMessageAsync([FromQuery] string name, CancellationToken cancellationToken = default)
    {
        // The lookup runs before the call context is built, so an unavailable service returns
        // early without any context work.
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        // A null result means discovery found no service; the ProducesResponseType attributes list
        // this outcome as status 503.
        if (service is null)
        {
            // The action name goes to FormatResponse on both the failure and success paths, so
            // both results are labelled the same way.
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetWelcomeMessageAsync));
        }

        // The cancellation token reaches the service only through this call context, because the
        // service methods take just the request and the context.
        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var request = new CallLogContextRequest { Name = name };
        var response = await service.GetWelcomeMessageAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetWelcomeMessageAsync));
    }

    /// <summary>
    /// The body is forwarded unchanged; unlike the update actions, no route value is merged into
    /// it.
    /// </summary>
    [HttpPost("sync-call-records")]
    [ProducesResponseType(typeof(ObjectResponse<SyncCallRecordsResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> SyncCallRecordsAsync([FromBody] SyncCallRecordsRequest request, CancellationToken cancellationToken = default)
    {
        // This follows the same lookup-then-return-early pattern as every other action.
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(SyncCallRecordsAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.SyncCallRecordsAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(SyncCallRecordsAsync));
    }

    /// <summary>
    /// The request body goes to the service as bound, with no extra fields set by the controller.
    /// </summary>
    [HttpPost("assign-account")]
    [ProducesResponseType(typeof(ObjectResponse<AssignAccountResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> AssignAccountAsync([FromBody] AssignAccountRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(AssignAccountAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.AssignAccountAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(AssignAccountAsync));
    }

    /// <summary>
    /// GetCallListRequest is bound from query string keys rather than a body. The 404 entry has no
    /// matching branch in the action, so a not-found result can only come from the service's
    /// response passed through FormatResponse.
    /// </summary>
    [HttpGet("call-list")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallListResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallListAsync([FromQuery] GetCallListRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallListAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.GetCallListAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallListAsync));
    }

    /// <summary>
    /// Unlike the call list, this endpoint lists no 404 result, only success or service
    /// unavailable.
    /// </summary>
    [HttpGet("call-leg-sessions")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallLegSessionsResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallLegSessionsAsync([FromQuery] GetCallLegSessionsRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallLegSessionsAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.GetCallLegSessionsAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallLegSessionsAsync));
    }

    /// <summary>
    /// This fixed path sits under call-list but is a separate route, bound to its own query model.
    /// </summary>
    [HttpGet("call-list/status-counts")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallStatusCountsResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallStatusCountsAsync([FromQuery] GetCallStatusCountsRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallStatusCountsAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.GetCallStatusCountsAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallStatusCountsAsync));
    }

    /// <summary>
    /// The record id comes from the route segment and is wrapped by the DeleteCallRecordRequest
    /// constructor rather than by an initializer.
    /// </summary>
    [HttpDelete("{callRecordId}")]
    [ProducesResponseType(typeof(ObjectResponse<DeleteCallRecordResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> DeleteCallRecordAsync([FromRoute] string callRecordId, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(DeleteCallRecordAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var request = new DeleteCallRecordRequest(callRecordId);
        var response = await service.DeleteCallRecordAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(DeleteCallRecordAsync));
    }

    /// <summary>
    /// This looks up details by the call id query value; the remote-id variant below does the same
    /// by callRemoteId. Both return GetCallDetailsResponse.
    /// </summary>
    [HttpGet("calldetails")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallDetailsResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallDetailsAsync([FromQuery] string callId, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallDetailsAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var request = new GetCallDetailsRequest { CallId = callId };
        var response = await service.GetCallDetailsAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallDetailsAsync));
    }

    /// <summary>
    /// This mirrors the call-id lookup but keys on the remote id, using its own request type.
    /// </summary>
    [HttpGet("calldetails/by-remote-id")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallDetailsResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallDetailsByRemoteIdAsync([FromQuery] string callRemoteId, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallDetailsByRemoteIdAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var request = new GetCallDetailsByRemoteIdRequest { CallRemoteId = callRemoteId };
        var response = await service.GetCallDetailsByRemoteIdAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallDetailsByRemoteIdAsync));
    }

    /// <summary>
    /// The call id arrives in the route while the changes arrive in the body; the action merges the
    /// two before calling the service.
    /// </summary>
    [HttpPut("calldetails/{callId}")]
    [ProducesResponseType(typeof(ObjectResponse<UpdateCallLogResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> UpdateCallLogAsync([FromRoute] string callId, [FromBody] UpdateCallLogRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(UpdateCallLogAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        // This overwrites any CallId the body carried, so the route decides which log is updated.
        // For example, a PUT to calldetails/abc whose body holds CallId "xyz" updates "abc".
        request.CallId = callId;
        var response = await service.UpdateCallLogAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(UpdateCallLogAsync));
    }

    [HttpPut("calldetailsbyremoteid/{remoteId}")]
    [ProducesResponseType(typeof(ObjectResponse<UpdateCallLogResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> UpdateCallLogByRemoteIdAsync([FromRoute] string remoteId, [FromBody] UpdateCallLogByRemoteIdRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(UpdateCallLogByRemoteIdAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        // As with the call-id update, the route value replaces any CallRemoteId sent in the body.
        request.CallRemoteId = remoteId;
        var response = await service.UpdateCallLogByRemoteIdAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(UpdateCallLogByRemoteIdAsync));
    }

    /// <summary>
    /// The request is bound from the query string and forwarded unchanged.
    /// </summary>
    [HttpGet("active-call-list")]
    [ProducesResponseType(typeof(ObjectResponse<GetActiveCallListResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetActiveCallListAsync([FromQuery] GetActiveCallListRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetActiveCallListAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.GetActiveCallListAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetActiveCallListAsync));
    }

    /// <summary>
    /// Besides success and unavailable, a 404 NotFoundResponse is listed. As with the other
    /// actions, that can only come back from the service's result.
    /// </summary>
    [HttpPost("agent-message")]
    [ProducesResponseType(typeof(ObjectResponse<PostAgentMessageResponse>), 200)]
    [ProducesResponseType(typeof(NotFoundResponse), 404)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> PostAgentMessageAsync([FromBody] PostAgentMessageRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(PostAgentMessageAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.PostAgentMessageAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(PostAgentMessageAsync));
    }

    /// <summary>
    /// The activity body is passed through unchanged; no route or query values are added.
    /// </summary>
    [HttpPost("record-activity")]
    [ProducesResponseType(typeof(ObjectResponse<RecordCallActivityResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> RecordCallActivityAsync([FromBody] RecordCallActivityRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(RecordCallActivityAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.RecordCallActivityAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(RecordCallActivityAsync));
    }

    /// <summary>
    /// Activity filters are bound from query string keys into GetCallActivitiesRequest.
    /// </summary>
    [HttpGet("activities")]
    [ProducesResponseType(typeof(ObjectResponse<GetCallActivitiesResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> GetCallActivitiesAsync([FromQuery] GetCallActivitiesRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(GetCallActivitiesAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        var response = await service.GetCallActivitiesAsync(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(GetCallActivitiesAsync));
    }
}
