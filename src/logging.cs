/*
 * Configures Serilog from a chosen section, tags events with the application name, and pushes each
 * request's correlation id into the log context. Run UseContextLogger after UseButterflyContexts,
 * or it logs the generated id rather than the header value.
 */
using Serilog;
using Serilog.Context;
using Serilog.Settings.Configuration;
using Butterfly.Contexts;

namespace Butterfly.ServiceDiscovery.Logging;
public static class Extensions
{
    public static WebApplicationBuilder AddButterflyLogging(this WebApplicationBuilder builder,
        Action<LoggerConfiguration> configure, string loggerSection, string appSection)
    {
        builder.Services.AddSerilog(logger =>
        {
            logger.ReadFrom.Configuration(builder.Configuration, new ConfigurationReaderOptions { SectionName = loggerSection })
                .Enrich.FromLogContext()
                .Enrich.WithProperty("Application", builder.Configuration[$"{appSection}:name"]);
            configure?.Invoke(logger);
        });
        return builder;
    }

    public static IApplicationBuilder UseContextLogger(this IApplicationBuilder app) => app.Use(async (http, next) =>
    {
        // Disposing at request end removes the property, so it never leaks into unrelated events.
        using var _ = LogContext.PushProperty("CorrelationId", http.RequestServices.GetRequiredService<Context>().CorrelationId);
        await next(http);
    });

    /// <summary>
    /// One shared ILogger whose category is the app:name value.
    /// </summary>
    public static IServiceCollection AddButterflyLogger(this IServiceCollection services, IConfiguration configuration)
        => services.AddSingleton(provider => provider.GetRequiredService<ILoggerFactory>().CreateLogger(configuration["app:name"]));
}
