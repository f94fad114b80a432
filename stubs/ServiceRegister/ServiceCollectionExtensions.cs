// Stand-in for the ServiceRegister package: the extension a host calls to register a module.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace ServiceRegister;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Registers every class of TModule's assembly that is marked [SingletonService].
    /// </summary>
    public static IServiceCollection AddModule<TModule>(this IServiceCollection services) where TModule : IModule
    {
        foreach (var type in typeof(TModule).Assembly.GetTypes())
        {
            var attribute = type.GetCustomAttribute<SingletonServiceAttribute>();
            if (attribute is null || !type.IsClass || type.IsAbstract)
            {
                continue;
            }

            var serviceTypes = attribute.ImplementationAsSelf ? [type] : type.GetInterfaces();
            foreach (var serviceType in serviceTypes)
            {
                services.AddSingleton(serviceType, type);
            }
        }

        return services;
    }
}
