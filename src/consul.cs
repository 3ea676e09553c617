/*
 * Returns the collection unchanged, so nothing gets registered here.
 */
namespace Butterfly.ServiceDiscovery;
public static class Extensions
{
    public static IServiceCollection AddButterflyConsul(this IServiceCollection services, IConfiguration configuration) => services;
}
