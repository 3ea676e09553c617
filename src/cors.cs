/*
 * Registers a default CORS policy allowing any header and method from the origins listed under
 * cors:origins, then applies it in the pipeline.
 */
namespace Butterfly.API.CORS;
public static class Extensions
{
    public static IServiceCollection AddButterflyCorsPolicy(this IServiceCollection services, IConfiguration configuration)
        => services.AddCors(cors => cors.AddDefaultPolicy(policy => policy
            .WithOrigins(configuration.GetSection("cors:origins").Get<string[]>()).AllowAnyHeader().AllowAnyMethod()));

    public static IApplicationBuilder UseButterflyCorsPolicy(this IApplicationBuilder app) => app.UseCors();
}
