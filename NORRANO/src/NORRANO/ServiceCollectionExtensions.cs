/*
 * Registers a settings type both as bound options and as writable options tied to a configuration
 * section.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace NORRANO;

public static class ServiceCollectionExtensions
{
    public static void ConfigureWritable<T>(this IServiceCollection services, IConfigurationSection section) where T : class, new()
    {
        services.Configure<T>(section);

        services.AddTransient<IWritableOptions<T>>(provider =>
        {
            // Resolving needs an IConfigurationRoot in the container, or GetRequiredService
            // throws; being transient, each request builds a new wrapper.
            var configuration = provider.GetRequiredService<IConfigurationRoot>();
            return new WritableOptions<T>(
                provider.GetRequiredService<Microsoft.Extensions.Options.IOptionsMonitor<T>>(),
                configuration,
                section.Key);
        });
    }
}
