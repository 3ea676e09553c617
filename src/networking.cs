/*
 * Binds ForwardedHeadersOptions from "networking" and applies forwarded headers, letting
 * proxy-supplied client address and scheme replace the connection's own.
 */
namespace Butterfly.API.Networking;
public static class Extensions
{
    public static IServiceCollection AddHeadersForwarding(this IServiceCollection services, IConfiguration configuration)
        => services.Configure<ForwardedHeadersOptions>(configuration.GetSection("networking"));

    public static IApplicationBuilder UseHeadersForwarding(this IApplicationBuilder app) => app.UseForwardedHeaders();
}
