/*
 * Returns the collection unchanged, so no messaging is set up.
 */
namespace Butterfly.Messaging;
public static class Extensions
{
    public static IServiceCollection AddButterflyMessaging(this IServiceCollection services, IConfiguration configuration) => services;
}
