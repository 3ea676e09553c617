namespace Butterfly.Auth;
public static class Extensions
{
    public static IServiceCollection AddButterflyAuth(this IServiceCollection services, IConfiguration configuration)
    {
        // JwtBearerOptions bind from ASP.NET's own "Authentication:Schemes:Bearer" section.
        services.AddAuthentication().AddJwtBearer();
        return services.AddAuthorization();
    }
}
