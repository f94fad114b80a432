/*
 * Resolves an ICallLogContextService through the shared discovery base class. It takes the service
 * name from a private CallLogContextContract, so the name it reports and the name it looks up come
 * from the same place.
 */
using Microsoft.Extensions.Configuration;
using ServiceRegister;
using CYVITIX.Service.Base.Services.Discovery;

namespace CYVITIX.CallLogContext.Contract.Services;

[SingletonService(false)]
public class DiscoverableCallLogContextService : DiscoverableService<ICallLogContextService>
{
    private readonly CallLogContextContract _contract = new();

    public DiscoverableCallLogContextService(IServiceProvider services, IConfiguration configuration) : base(services, configuration)
    {
    }

    public override string ServiceName => _contract.ServiceName;

    /// <summary>
    /// The name always comes from the contract, and callers supply only the cancellation token,
    /// which is passed on unchanged to the base class's named overload.
    /// </summary>
    public override Task<ICallLogContextService> GetServiceAsync(CancellationToken cancellationToken = default)
    {
        return base.GetServiceAsync(_contract.ServiceName, cancellationToken);
    }
}
