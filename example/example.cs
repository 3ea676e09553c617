/*
 * Runs a minimal web app built through the framework's registration and pipeline extensions,
 * exposing three sample routes.
 */
#:sdk Microsoft.NET.Sdk.Web
#:property PublishAot=false
#:project ../src
using Butterfly.Framework;

var app = WebApplication.CreateBuilder(args).AddButterflyFramework().Build().UseButterflyFramework();
// AppInfo is resolved from services and returned as its ToString text.
app.MapGet("/", (AppInfo info) => info.ToString());
app.MapGet("/me", () => "me").RequireAuthorization();
app.MapGet("/error", () => { throw new Exception("Failed"); });
app.Run();
