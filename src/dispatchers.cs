/*
 * Returns the collection unchanged, so no dispatchers are registered.
 */
namespace Butterfly.Common.Dispatchers;
public static class Extensions
{
    public static IServiceCollection AddButterflyDispatchers(this IServiceCollection services) => services;
}
