// Stand-in for the maker's base library: finds a service's address in configuration and hands out
// a code-first gRPC client for it.
using System.Collections.Concurrent;
using Grpc.Net.Client;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ProtoBuf.Grpc.Client;

namespace CYVITIX.Service.Base.Services.Discovery;

public abstract class DiscoverableService<T> : IDiscoverableService<T> where T : class
{
    private readonly IServiceProvider _services;
    private readonly IConfiguration _configuration;
    private readonly ConcurrentDictionary<string, GrpcChannel> _channels = new();

    protected DiscoverableService(IServiceProvider services, IConfiguration configuration)
    {
        _services = services;
        _configuration = configuration;
    }

    public abstract string ServiceName { get; }

    public virtual Task<T> GetServiceAsync(CancellationToken cancellationToken = default)
    {
        return GetServiceAsync(ServiceName, cancellationToken);
    }

    /// <summary>
    /// Reads the address from "Services:{serviceName}"; null when none is set. One channel is kept
    /// per address.
    /// </summary>
    protected Task<T> GetServiceAsync(string serviceName, CancellationToken cancellationToken)
    {
        var address = _configuration[$"Services:{serviceName}"];
        if (string.IsNullOrWhiteSpace(address))
        {
            return Task.FromResult<T>(null!);
        }

        var channel = _channels.GetOrAdd(address, url => GrpcChannel.ForAddress(url, new GrpcChannelOptions
        {
            LoggerFactory = _services.GetService<ILoggerFactory>()
        }));
        return Task.FromResult(channel.CreateGrpcService<T>());
    }
}
