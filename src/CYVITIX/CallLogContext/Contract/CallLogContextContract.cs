/*
 * Describes the CallLogContext service for registration and discovery: a fixed name, a version
 * read from this assembly, a settable key, and two endpoint addresses with local-machine defaults.
 */
using ServiceRegister;
using CYVITIX.Service.Base.Models.Discovery;

namespace CYVITIX.CallLogContext.Contract;

public class CallLogContextContract : IServiceContract
{
    public string ServiceName => "CYVITIX.CallLogContext";

    /// <summary>
    /// Computed once for each instance. If the assembly carries no version, interpolating null
    /// yields an empty string.
    /// </summary>
    public string ServiceVersion { get; } = $"{typeof(CallLogContextContract).Assembly.GetName().Version}";

    public string SecurityKey { get; set; } = string.Empty;

    public string ServiceUrl { get; set; } = "https://localhost:5086";

    public string GatewayUrl { get; set; } = "https://localhost:8080";
}

public class CallLogContextModule : IModule
{
}
