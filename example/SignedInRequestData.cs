using System.Security.Claims;
using CYVITIX.Service.Base.Services.Context;
using SignIn;

namespace CallLogContext.Gateway;

/// <summary>
/// The request data of the signed-in user of the current request.
/// </summary>
public class SignedInRequestData(IHttpContextAccessor httpContextAccessor) : IRequestData
{
    public string? UserId => httpContextAccessor.HttpContext?.User.FindFirstValue(ClaimTypes.NameIdentifier);

    public string? TenantCode => httpContextAccessor.HttpContext?.User.FindFirstValue(SignInHandler.TenantCodeClaim);
}
