/*
 * Registers the default-named HttpClient with properties such as BaseAddress bound from "http";
 * the context handler extension adds nothing.
 */
namespace Butterfly.HTTP;
public static class Extensions
{
    public static IHttpClientBuilder AddButterflyHttpClient(this IServiceCollection services, IConfiguration configuration)
        => services.AddHttpClient("", client => configuration.GetSection("http").Bind(client));

    public static IHttpClientBuilder AddButterflyContextHandler(this IHttpClientBuilder builder) => builder;
}
