using CYVITIX.CallLogContext.Contract.Services;
using CYVITIX.Service.Base.Services.Context;
using Grpc.Core;
using Microsoft.AspNetCore.Builder;
using ProtoBuf.Grpc;

namespace CallLogContext.Tests;

/// <summary>
/// Starts the call-log service stand-in on a loopback port and hands out the client that
/// DiscoverableCallLogContextService gives for it.
/// </summary>
public sealed class CallLogServiceFixture : IAsyncLifetime
{
    private WebApplication? _service;

    public string ServiceAddress { get; private set; } = string.Empty;

    public ICallLogContextService Client { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        _service = CallLogContext.Service.Program.Create(["--urls", "http://127.0.0.1:0"]);
        await _service.StartAsync();
        ServiceAddress = _service.Urls.First();
        Client = await DiscoveryTests.Discovery(ServiceAddress).GetServiceAsync();
    }

    public async Task DisposeAsync()
    {
        if (_service is not null)
        {
            await _service.DisposeAsync();
        }
    }

    /// <summary>
    /// The headers a signed-in caller's request carries.
    /// </summary>
    public static CallContext Caller(string userId, string tenantCode) => new(new CallOptions(new Metadata
    {
        { IRequestData.UserIdHeader, userId },
        { IRequestData.TenantCodeHeader, tenantCode }
    }));
}
