using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Soldalin.App;

public static class HandlerRegistration
{
    /// <summary>
    /// Registers every handler in the assembly automatically — including those
    /// added in the future — so wiring is never forgotten.
    /// </summary>
    public static IServiceCollection AddHandlers(this IServiceCollection services, Assembly assembly)
    {
        foreach (var type in assembly.GetTypes())
        {
            // The null check tolerates a partially loaded type list; abstract classes and
            // interfaces cannot be constructed.
            if (type is null || type.IsAbstract || !type.IsClass) continue;

            var serviceTypes = type.GetInterfaces()
                .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandler<,>))
                .ToList();

            if (serviceTypes.Count == 0) continue;

            // The concrete type is registered once and each interface resolves to it, so a class
            // that handles several requests shares one instance per scope.
            services.AddScoped(type);
            foreach (var service in serviceTypes)
                services.AddScoped(service, p => p.GetRequiredService(type));
        }

        return services;
    }

    /// <summary>Request type name → type, used by the remote entry to find an operation by name.</summary>
    public static Dictionary<string, Type> RequestTypes(Assembly assembly)
        => assembly.GetTypes()
            .Where(t => !t.IsAbstract && t.GetInterfaces().Any(
                i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IRequest<>)))
            .ToDictionary(t => t.Name);
}
