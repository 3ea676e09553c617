/*
 * Both extensions return their argument unchanged, so calling them registers no services and maps
 * no endpoints.
 */
namespace Butterfly.API.AsyncApi;
public static class Extensions
{
    public static IServiceCollection AddButterflyAsyncApiDocs(this IServiceCollection services, IConfiguration configuration) => services;

    public static IEndpointRouteBuilder MapAsyncApiDocs(this IEndpointRouteBuilder endpoints, IConfiguration configuration) => endpoints;
}
