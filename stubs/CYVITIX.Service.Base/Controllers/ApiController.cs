// Stand-in for the maker's base library: the base of the HTTP controllers that call gRPC services.
using CYVITIX.Service.Base.Models.Responses;
using CYVITIX.Service.Base.Services.Context;
using Grpc.Core;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc;

namespace CYVITIX.Service.Base.Controllers;

[ApiController]
[Route("api/[controller]")]
public abstract class ApiController : ControllerBase
{
    protected ApiController(ILogger logger)
    {
        Logger = logger;
    }

    protected ILogger Logger { get; }

    /// <summary>
    /// Carries the caller's request data as gRPC headers, with the request's cancellation token.
    /// </summary>
    protected CallContext ConfigureCallContext(IRequestData requestData, CancellationToken cancellationToken)
    {
        var headers = new Metadata();
        if (!string.IsNullOrEmpty(requestData.UserId))
        {
            headers.Add(IRequestData.UserIdHeader, requestData.UserId);
        }
        if (!string.IsNullOrEmpty(requestData.TenantCode))
        {
            headers.Add(IRequestData.TenantCodeHeader, requestData.TenantCode);
        }

        return new CallContext(new CallOptions(headers, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 503 for a ServiceNotAvaliableResponse, the error's status code for a response with an
    /// error (404 as a NotFoundResponse), else 200 with the response tagged with the action name.
    /// </summary>
    protected IActionResult FormatResponse<T>(T response, string actionName)
    {
        if (response is ServiceNotAvaliableResponse)
        {
            return StatusCode(StatusCodes.Status503ServiceUnavailable, response);
        }

        if (response is GrpcResponse { Error: { } error })
        {
            if (error.StatusCode == StatusCodes.Status404NotFound)
            {
                return NotFound(new NotFoundResponse(error.Message));
            }
            return StatusCode(error.StatusCode, error);
        }

        return Ok(new ObjectResponse<T>(response, actionName));
    }
}
