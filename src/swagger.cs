/*
 * Registers endpoint metadata discovery and Swagger generation, then serves the generated OpenAPI
 * document and its interactive UI.
 */
namespace Butterfly.API.Swagger;
public static class Extensions
{
    public static IServiceCollection AddButterflySwaggerDocs(this IServiceCollection services, IConfiguration configuration)
        => services.AddEndpointsApiExplorer().AddSwaggerGen();

    public static IApplicationBuilder UseButterflySwaggerDocs(this IApplicationBuilder app) => app.UseSwagger().UseSwaggerUI();
}
