/*
 * Runs the SMEV server as a hosted service: StartAsync launches the Starter's task without
 * awaiting it, and StopAsync cancels the shared token source and waits for that task. Dispose
 * releases the source, so it comes after stopping.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Smev.Server;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace SMEVService
{
    public class AppService : IHostedService, IDisposable
    {
        private readonly ILogger _logger;
        private readonly Microsoft.Extensions.Options.IOptions<SmevConfig> _smevConfig;

        private Task _executingTask;
        private Starter starter;

        private readonly CancellationTokenSource _stoppingCts = new CancellationTokenSource();

        public AppService(ILogger<AppService> logger, Microsoft.Extensions.Options.IOptions<SmevConfig> smevConfig)
        {
            _logger = logger;
            _smevConfig = smevConfig;
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            starter = new Starter(_smevConfig.Value);
            _executingTask = starter.Start(_stoppingCts.Token);
            return Task.CompletedTask;
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            _stoppingCts.Cancel();
            // The infinite delay finishes only when the host's stop token is cancelled, so
            // shutdown waits for the server task but no longer than the host allows.
            await Task.WhenAny(_executingTask, Task.Delay(Timeout.Infinite, cancellationToken));
            _logger.LogInformation("SMEV server stopped");
        }

        public void Dispose()
        {
            _stoppingCts.Dispose();
        }
    }
}
