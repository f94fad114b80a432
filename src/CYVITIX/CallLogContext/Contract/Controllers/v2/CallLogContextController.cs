/*
 * Serves version 2.0 of the sync-call-records endpoint. It runs the same discovery, early
 * not-available return and call-context steps as the first controller. The only difference is that
 * the request body goes to the service's SyncCallRecordsV2Async.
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

namespace CYVITIX.CallLogContext.Contract.Controllers.v2;

/// <summary>
/// This attribute ties the class to API version 2.0. Unlike the first controller, it carries no
/// Produces attribute.
/// </summary>
[ApiVersion("2.0")]
[Authorize]
public class CallLogContextController : ApiController
{
    private readonly IDiscoverableService<ICallLogContextService> _callLogContextServiceDiscovery;
    private readonly IRequestData _requestData;

    public CallLogContextController(IDiscoverableService<ICallLogContextService> callLogContextServiceDiscovery,
                                                            ILogger<CallLogContextController> logger,
                                                            IRequestData requestData) : base(logger)
    {
        _callLogContextServiceDiscovery = callLogContextServiceDiscovery;
        _requestData = requestData;
    }

    [HttpPost("sync-call-records")]
    [ProducesResponseType(typeof(ObjectResponse<SyncCallRecordsResponse>), 200)]
    [ProducesResponseType(typeof(ServiceNotAvaliableResponse), 503)]
    public async Task<IActionResult> SyncCallRecordsAsync([FromBody] SyncCallRecordsRequest request, CancellationToken cancellationToken = default)
    {
        var service = await _callLogContextServiceDiscovery.GetServiceAsync(cancellationToken).ConfigureAwait(false);
        if (service is null)
        {
            return FormatResponse(new ServiceNotAvaliableResponse(nameof(ICallLogContextService)), nameof(SyncCallRecordsAsync));
        }

        var callContext = ConfigureCallContext(_requestData, cancellationToken);
        // This call is the only difference from the first version's action; the request model and
        // the declared response type stay the same.
        var response = await service.SyncCallRecordsV2Async(request, callContext).ConfigureAwait(false);

        return FormatResponse(response, nameof(SyncCallRecordsAsync));
    }
}
