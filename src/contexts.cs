/*
 * Gives each request a scoped Context with a correlation id, taken from the x-correlation-id
 * header or a new GUID, and echoes it on the response.
 */
namespace Butterfly.Contexts;
public class Context
{
    public string CorrelationId { get; set; } = Guid.NewGuid().ToString("N");
}

public static class Extensions
{
    public static IServiceCollection AddButterflyContexts(this IServiceCollection services) => services.AddScoped<Context>();

    /// <summary>
    /// Requires AddButterflyContexts, or resolving Context throws.
    /// </summary>
    public static IApplicationBuilder UseButterflyContexts(this IApplicationBuilder app) => app.Use(async (http, next) =>
    {
        var context = http.RequestServices.GetRequiredService<Context>();
        // A missing header yields null, keeping the generated id.
        context.CorrelationId = http.Request.Headers["x-correlation-id"].FirstOrDefault() ?? context.CorrelationId;
        http.Response.Headers["x-correlation-id"] = context.CorrelationId;
        await next(http);
    });
}
