/*
 * Returns the collection unchanged, so no security services are added.
 */
namespace Butterfly.Security;
public static class Extensions
{
    public static IServiceCollection AddButterflySecurity(this IServiceCollection services, IConfiguration configuration) => services;
}
