/*
 * Returns the collection unchanged; no RabbitMQ services get registered.
 */
namespace Butterfly.Messaging.RabbitMQ;
public static class Extensions
{
    public static IServiceCollection AddButterflyRabbitMQ(this IServiceCollection services, IConfiguration configuration) => services;
}
