/*
 * Builds a generic host that runs AppService, registering SmevServiceLifetime as the host lifetime
 * only when launched as a Windows service.
 */
using Microsoft.Extensions.Hosting.WindowsServices;
using SMEVService;

var builder = Host.CreateApplicationBuilder(args);
builder.Services.AddHostedService<AppService>();
if (WindowsServiceHelpers.IsWindowsService())
    builder.Services.AddSingleton<IHostLifetime, SmevServiceLifetime>();
builder.Build().Run();
