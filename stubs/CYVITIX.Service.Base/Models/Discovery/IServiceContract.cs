// Stand-in for the maker's base library: discovery details of a service.
namespace CYVITIX.Service.Base.Models.Discovery;

public interface IServiceContract
{
    string ServiceName { get; }

    string ServiceVersion { get; }

    string SecurityKey { get; }

    string ServiceUrl { get; }

    string GatewayUrl { get; }
}
