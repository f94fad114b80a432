using CYVITIX.CallLogContext.Contract;
using CYVITIX.CallLogContext.Contract.Services;
using CYVITIX.Service.Base.Services.Discovery;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ServiceRegister;

namespace CallLogContext.Tests;

public class DiscoveryTests
{
    /// <summary>
    /// Resolves the discovery client the way a host does: the module's [SingletonService] classes
    /// registered through ServiceRegister.
    /// </summary>
    internal static IDiscoverableService<ICallLogContextService> Discovery(string? address)
    {
        // A null value still adds the key, but with no address, which is the case
        // NoAddressUnderTheContractNameFindsNoService relies on.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?> { ["Services:CYVITIX.CallLogContext"] = address })
            .Build();
        // AddModule registers the [SingletonService] classes of the module's assembly, and
        // GetRequiredService throws if none of them serves this interface.
        return new ServiceCollection()
            .AddSingleton<IConfiguration>(configuration)
            .AddModule<CallLogContextModule>()
            .BuildServiceProvider()
            .GetRequiredService<IDiscoverableService<ICallLogContextService>>();
    }

    [Fact]
    public async Task NoAddressUnderTheContractNameFindsNoService()
    {
        // The lookup gives null rather than throwing when no address is configured.
        Assert.Null(await Discovery(null).GetServiceAsync());
    }

    [Fact]
    public async Task AnAddressUnderTheContractNameGivesAClient()
    {
        // Only the client's creation is checked here; no operation is called through it.
        var discovery = Discovery("http://127.0.0.1:5086");

        // The resolved service must be the concrete DiscoverableCallLogContextService, not just
        // any implementation of the interface.
        Assert.IsType<DiscoverableCallLogContextService>(discovery);
        Assert.NotNull(await discovery.GetServiceAsync());
    }
}
