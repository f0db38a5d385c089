/*
 * Windows service lifetime for the SMEV host that also takes the hosted service and SMEV
 * configuration from dependency injection and holds them in fields.
 */
namespace SMEVService
{
    public class SmevServiceLifetime : Microsoft.Extensions.Hosting.WindowsServices.WindowsServiceLifetime
    {
        private readonly Microsoft.Extensions.Hosting.IHostedService _service;
        private readonly Microsoft.Extensions.Options.IOptions<Smev.Server.SmevConfig> _smevConfig;

        /// <summary>
        /// Environment, application lifetime, logger factory and host options are only passed on to
        /// the base Windows service lifetime.
        /// </summary>
        public SmevServiceLifetime(Microsoft.Extensions.Hosting.IHostedService service, Microsoft.Extensions.Options.IOptions<Smev.Server.SmevConfig> smevConfig,
            IHostEnvironment environment, IHostApplicationLifetime applicationLifetime, ILoggerFactory loggerFactory,
            Microsoft.Extensions.Options.IOptions<HostOptions> optionsAccessor)
            : base(environment, applicationLifetime, loggerFactory, optionsAccessor)
        {
            _service = service;
            _smevConfig = smevConfig;
        }
    }
}
