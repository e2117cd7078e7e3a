// Stand-in for the Moonlit framework's boot (Moonlit.Boot) and for the host program that loads modules:
// it registers what the host would, runs each module's setup and hands back the service provider.
using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Moonlit.Caching;
using Moonlit.Cap;
using Moonlit.DependencyInjection;

namespace Moonlit.Boot
{
    public interface IBootSetupContext
    {
        IServiceCollection Services { get; }
    }

    /// <summary>A module's own registrations, run by the host at boot.</summary>
    public interface IApplicationSetup
    {
        void Setup(IBootSetupContext context);
    }

    public class ModuleHost : IBootSetupContext
    {
        public IServiceCollection Services { get; } = new ServiceCollection();

        /// <summary>
        /// Registers the configuration, the cache and the bus, every class of the assemblies marked
        /// <see cref="ITransientDependency"/> or <see cref="IScopedDependency"/> as itself and as its
        /// other interfaces, then the caller's services, then runs each <see cref="IApplicationSetup"/>.
        /// </summary>
        public static IServiceProvider Boot(IConfiguration configuration, IEnumerable<Assembly> assemblies,
            Action<IServiceCollection>? services = null)
        {
            var host = new ModuleHost();
            host.Services.AddSingleton(configuration);
            host.Services.AddMemoryCache();
            host.Services.AddSingleton<IHybridCache, MemoryHybridCache>();
            host.Services.AddSingleton<InProcessCapPublisher>();
            host.Services.AddSingleton<ICapPublisher>(sp => sp.GetRequiredService<InProcessCapPublisher>());
            var types = assemblies.SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract).ToList();
            foreach (var type in types)
            {
                ServiceLifetime? lifetime = typeof(ITransientDependency).IsAssignableFrom(type) ? ServiceLifetime.Transient
                    : typeof(IScopedDependency).IsAssignableFrom(type) ? ServiceLifetime.Scoped : null;
                if (lifetime == null)
                    continue;
                host.Services.Add(new ServiceDescriptor(type, type, lifetime.Value));
                foreach (var service in type.GetInterfaces())
                {
                    if (service != typeof(ITransientDependency) && service != typeof(IScopedDependency))
                        host.Services.Add(new ServiceDescriptor(
                            type.IsGenericTypeDefinition ? service.GetGenericTypeDefinition() : service, type, lifetime.Value));
                }
            }
            services?.Invoke(host.Services);
            foreach (var type in types.Where(typeof(IApplicationSetup).IsAssignableFrom))
                ((IApplicationSetup)Activator.CreateInstance(type)!).Setup(host);
            return host.Services.BuildServiceProvider();
        }
    }
}
