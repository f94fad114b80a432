using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;

namespace CallLogContext.Tests;

/// <summary>
/// Starts the call-log service stand-in and, in front of it, the example gateway, both on
/// loopback ports.
/// </summary>
public sealed class GatewayFixture : IAsyncLifetime
{
    private WebApplication? _gateway;

    public CallLogServiceFixture Service { get; } = new();

    public string GatewayAddress { get; private set; } = string.Empty;

    public async Task InitializeAsync()
    {
        await Service.InitializeAsync();
        (_gateway, GatewayAddress) = await StartGatewayAsync(Service.ServiceAddress);
    }

    public async Task DisposeAsync()
    {
        if (_gateway is not null)
        {
            await _gateway.DisposeAsync();
        }
        await Service.DisposeAsync();
    }

    /// <summary>
    /// A gateway that looks the call-log service up at the given address; an empty one leaves it
    /// unset.
    /// </summary>
    public static async Task<(WebApplication Gateway, string Address)> StartGatewayAsync(string serviceAddress)
    {
        var gateway = CallLogContext.Gateway.Program.Create(["--urls", "http://127.0.0.1:0", $"--Services:CYVITIX.CallLogContext={serviceAddress}"]);
        await gateway.StartAsync();
        return (gateway, gateway.Urls.First());
    }

    /// <summary>
    /// An HTTP client signed in as agent@tenantCode, without a header when tenantCode is null.
    /// </summary>
    public HttpClient Http(string? tenantCode, string? address = null)
    {
        var http = new HttpClient { BaseAddress = new Uri($"{address ?? GatewayAddress}/api/CallLogContext/") };
        if (tenantCode is not null)
        {
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", $"agent@{tenantCode}");
        }
        return http;
    }

    /// <summary>
    /// The "response" of a 200 answer's envelope, after checking the action that produced it.
    /// </summary>
    public static async Task<JsonElement> ResponseAsync(HttpResponseMessage message, string actionName)
    {
        Assert.Equal(200, (int)message.StatusCode);
        var body = JsonDocument.Parse(await message.Content.ReadAsStringAsync()).RootElement;
        Assert.Equal(actionName, body.GetProperty("actionName").GetString());
        return body.GetProperty("response");
    }
}
