/*
 * Registers problem-details services and adds the exception handler, so unhandled exceptions
 * become problem-details error responses.
 */
namespace Butterfly.API.Exceptions;
public static class Extensions
{
    public static IServiceCollection AddButterflyErrorHandling(this IServiceCollection services) => services.AddProblemDetails();

    public static IApplicationBuilder UseButterflyErrorHandling(this IApplicationBuilder app) => app.UseExceptionHandler();
}
