/*
 * Declares the Quartz identity and constructor-injected dependencies of VersionInfoValidationJob;
 * DisallowConcurrentExecution keeps Quartz from running two instances of it at once.
 */
using Quartz;
using Misazo.MeldeVan.Svc.Configuration;

namespace Misazo.MeldeVan.Svc.Services
{
    [DisallowConcurrentExecution]
    public partial class VersionInfoValidationJob : IJob
    {
        /// <summary>
        /// Named after the class, in group "VersionInfo".
        /// </summary>
        public static JobKey JobKey { get; } = new JobKey(nameof(VersionInfoValidationJob), "VersionInfo");
        /// <summary>
        /// The trigger key reuses the job key's name and group, so both share one identity.
        /// </summary>
        public static TriggerKey TriggerKey { get; } = new TriggerKey(JobKey.Name, JobKey.Group);

        private ICronJobRepository _cronJobRepository;
        private Database.Interfaces.IDatabaseFacade _databaseFacade;
        private Microsoft.Extensions.Logging.ILogger<VersionInfoValidationJob> _logger;
        private Microsoft.Extensions.Logging.ILoggerFactory _loggerFactory;

        public VersionInfoValidationJob(
            ICronJobRepository cronJobRepository,
            Database.Interfaces.IDatabaseFacade databaseFacade,
            Microsoft.Extensions.Logging.ILogger<VersionInfoValidationJob> logger,
            Microsoft.Extensions.Logging.ILoggerFactory loggerFactory)
        {
            _cronJobRepository = cronJobRepository;
            _databaseFacade = databaseFacade;
            _logger = logger;
            _loggerFactory = loggerFactory;
        }
    }
}
