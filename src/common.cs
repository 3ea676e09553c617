/*
 * Holds app name, version and project settings, plus helpers that bind configuration into option
 * objects.
 */
namespace Butterfly.Common;
public class AppOptions
{
    public string Name { get; set; }
    public string Version { get; set; }
    public string Project { get; set; }
}

public static class Extensions
{
    /// <summary>
    /// Creates a fresh T and fills matching properties; keys missing from configuration leave the
    /// defaults.
    /// </summary>
    public static T BindOptions<T>(this IConfiguration configuration) where T : new()
    {
        var options = new T();
        configuration.Bind(options);
        return options;
    }

    /// <summary>
    /// Makes the "app" section injectable as IOptions of AppOptions.
    /// </summary>
    public static IServiceCollection AddButterfly(this IServiceCollection services, IConfiguration configuration)
        => services.Configure<AppOptions>(configuration.GetSection("app"));

    public static IServiceCollection AddButterflyHandlers(this IServiceCollection services, string project) => services;
}
