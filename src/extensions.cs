using Butterfly.API.AsyncApi;
using Butterfly.API.Exceptions;
using Butterfly.API.CORS;
using Butterfly.API.Networking;
using Butterfly.API.Swagger;
using Butterfly.Auth;
using Butterfly.Common;
using Butterfly.Common.Dispatchers;
using Butterfly.Contexts;
using Butterfly.HTTP;
using Butterfly.HTTP.ServiceDiscovery;
using Butterfly.Messaging;
using Butterfly.Messaging.RabbitMQ;
using Butterfly.Messaging.RabbitMQ.Streams;
using Butterfly.Security;
using Butterfly.Security.Vault;
using Butterfly.ServiceDiscovery;
using Butterfly.ServiceDiscovery.Logging;
using Figgle;
using Serilog;

namespace Butterfly.Framework;
public record AppInfo(string Name, string Version)
{
    public string Name { get; init; } = Name;
    public string Version { get; init; } = Version;

    /// <summary>
    /// Matches the text rendered in the startup banner, for example "Orders 1.2.0".
    /// </summary>
    public override string ToString() => $"{Name} {Version}";
};

public static class Extensions
{
    // Add .NET Services and Options
    public static WebApplicationBuilder AddButterflyFramework(this WebApplicationBuilder builder)
    {
        //Add Vault first of all, to load all secrets from Vault first
        builder.AddButterflyVault();

        // Binds the "app" section before anything else reads it, so the name, version and project
        // are known to logging, handler scanning and the banner. This runs after Vault has loaded,
        // so values coming from Vault are already in configuration.
        var app = builder.Configuration.GetSection("app").BindOptions<AppOptions>();
        var app_info = new AppInfo(app.Name, app.Version);
        // Registered as a singleton so any service can inject the running app's name and version
        // without reading configuration again.
        builder.Services.AddSingleton(app_info);
        //Render logo
        RenderLogo(app);

        // Services are registered in this order so that messaging can add its bound ports to the
        // metadata before Consul and discovery read it.
        builder
            //Logging
            .AddButterflyLogging(null, "serilog", "app")
            .Services
            //BUTTERFLY FRAMEWORK
            //Error handling & response wrapping
            .AddButterflyErrorHandling()
            //Handlers and dispatchers
            .AddButterflyHandlers(app.Project)
            .AddButterflyDispatchers()
            //Contextualizes logs, adds correlation context from incoming requests and handles other butterfly stuff
            .AddButterflyContexts()
            .AddMemoryCache()
            //HTTPContext Accessor
            .AddHttpContextAccessor()
            //Macros
            .AddButterfly(builder.Configuration)

            //SECURITY
            .AddButterflyAuth(builder.Configuration)
            .AddButterflyCorsPolicy(builder.Configuration)
            .AddButterflySwaggerDocs(builder.Configuration)
            .AddButterflyAsyncApiDocs(builder.Configuration)

            //NETOWORKING
            .AddHeadersForwarding(builder.Configuration)

            //MESSAGING (go before Http and Consul to add bound ports and other options to metadata)
            .AddButterflyMessaging(builder.Configuration)
            .AddButterflyRabbitMQ(builder.Configuration)
            .AddButterflyRabbitMQStreams(builder.Configuration)

            //Service Discovery and Health Check
            .AddButterflyConsul(builder.Configuration)
            .AddButterflySecurity(builder.Configuration)
            .AddButterflyLogger(builder.Configuration)
            .AddButterflyDiscovery(builder.Configuration);

        //HTTP Clients
        builder.Services
            .AddButterflyHttpClient(builder.Configuration)
            .AddButterflyContextHandler()
            //Add Vault client
            .AddButterflyVaultCertificatesHandler(builder.Configuration);
        return builder;
    }

    // USE .NET middleware and butterfly 
    public static WebApplication UseButterflyFramework(this WebApplication app)
    {
        // Middleware order matters: each step only sees what the steps before it have already set
        // on the request. Moving authentication after routing, or discovery and contexts before
        // authorization, changes what they can read from it.
        app.UseHeadersForwarding() //Must go first to set headers asap
        .UseButterflyCorsPolicy() 
        .UseButterflyErrorHandling()
        .UseButterflySwaggerDocs() //Must go before redirection and auth
        .UseAuthentication()
        .UseRouting()
        .UseAuthorization()
        .UseButterflyDiscovery()
        .UseButterflyContexts()
        .UseContextLogger(); // Must go after authorization, routing etc to allow contextualizing logs
        
        // Request logging and endpoints come after the context logger, so each request log entry
        // carries the context set up by the earlier middleware.
        app.UseSerilogRequestLogging().UseEndpoints(endpoints =>
        {
            endpoints.MapAsyncApiDocs(app.Configuration);
        });

        return app;
    }

    static void RenderLogo(AppOptions app)
    {
        // A blank or whitespace-only name skips the banner entirely, even when a version is set.
        if (string.IsNullOrWhiteSpace(app.Name))
        {
            return;
        }

        Console.WriteLine(
            FiggleFonts.Slant.Render($"{app.Name} {app.Version}")
        );
    }
}
