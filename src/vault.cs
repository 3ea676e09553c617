/*
 * Both extensions return their argument unchanged, adding neither configuration sources nor HTTP
 * handlers.
 */
namespace Butterfly.Security.Vault;
public static class Extensions
{
    public static WebApplicationBuilder AddButterflyVault(this WebApplicationBuilder builder) => builder;

    public static IHttpClientBuilder AddButterflyVaultCertificatesHandler(this IHttpClientBuilder builder, IConfiguration configuration) => builder;
}
