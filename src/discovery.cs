/*
 * Registers the health-check service and exposes its aggregated status at /health; no individual
 * checks are added here.
 */
namespace Butterfly.HTTP.ServiceDiscovery;
public static class Extensions
{
    public static IServiceCollection AddButterflyDiscovery(this IServiceCollection services, IConfiguration configuration)
    {
        services.AddHealthChecks();
        return services;
    }

    public static IApplicationBuilder UseButterflyDiscovery(this IApplicationBuilder app) => app.UseHealthChecks("/health");
}
