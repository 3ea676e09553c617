/*
 * Returns the collection unchanged; no stream services get registered.
 */
namespace Butterfly.Messaging.RabbitMQ.Streams;
public static class Extensions
{
    public static IServiceCollection AddButterflyRabbitMQStreams(this IServiceCollection services, IConfiguration configuration) => services;
}
