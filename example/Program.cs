using Asp.Versioning;
using CYVITIX.CallLogContext.Contract;
using CYVITIX.Service.Base.Services.Context;
using ServiceRegister;
using SignIn;

namespace CallLogContext.Gateway;

/// <summary>
/// Hosts the call-log controllers as the gateway does: the module's services, API versioning from
/// the api-version query string (1.0 when none is named) and sign-in.
/// </summary>
public static class Program
{
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddControllers().AddApplicationPart(typeof(CallLogContextModule).Assembly);
        builder.Services.AddApiVersioning(options =>
        {
            options.DefaultApiVersion = new ApiVersion(1, 0);
            options.AssumeDefaultVersionWhenUnspecified = true;
            options.ApiVersionReader = new QueryStringApiVersionReader("api-version");
        }).AddMvc();
        builder.Services.AddModule<CallLogContextModule>();
        builder.Services.AddSignIn();
        builder.Services.AddAuthorization();
        builder.Services.AddHttpContextAccessor();
        builder.Services.AddScoped<IRequestData, SignedInRequestData>();

        var app = builder.Build();
        app.UseAuthentication();
        app.UseAuthorization();
        app.MapControllers();
        return app;
    }

    public static void Main(string[] args) => Create(args).Run();
}
