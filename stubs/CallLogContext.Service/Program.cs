// Stand-in for the call-log service: hosts CallLogContextService over code-first gRPC, HTTP/2
// without TLS, on the address given by --urls.
using Microsoft.AspNetCore.Server.Kestrel.Core;
using ProtoBuf.Grpc.Server;

namespace CallLogContext.Service;

public static class Program
{
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.ConfigureEndpointDefaults(endpoint => endpoint.Protocols = HttpProtocols.Http2));
        builder.Services.AddCodeFirstGrpc();
        builder.Services.AddSingleton<CallLogContextService>();

        var app = builder.Build();
        app.MapGrpcService<CallLogContextService>();
        return app;
    }

    public static void Main(string[] args) => Create(args).Run();
}
