// Stand-in for the maker's base library: the signed-in caller of a request.
namespace CYVITIX.Service.Base.Services.Context;

public interface IRequestData
{
    /// <summary>
    /// The gRPC headers that ApiController.ConfigureCallContext carries these values in.
    /// </summary>
    const string UserIdHeader = "x-user-id";
    const string TenantCodeHeader = "x-tenant-code";

    string? UserId { get; }

    string? TenantCode { get; }
}
