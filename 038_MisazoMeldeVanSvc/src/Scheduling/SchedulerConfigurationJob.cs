/*
 * Reconciles the Quartz scheduler with the cron jobs held in the repository. Execute lists the job
 * keys whose group is in CronJobGroups, hands each repository entry's key and cron expression to
 * the scheduler configurator with the job class matching the entry's type, and crosses that key
 * off the list. Keys left over match no entry and are cancelled. Any exception is rethrown as
 * JobExecutionException so Quartz records the failure.
 */
using Quartz;
using Quartz.Impl.Matchers;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Ditio;
using Misazo.MeldeVan.Svc.SmartDok;
using Misazo.MeldeVan.Svc.Visma;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    /// <summary>
    /// Quartz does not run two instances of this job detail at once, so reconciliations do not
    /// overlap.
    /// </summary>
    [DisallowConcurrentExecution]
    public class SchedulerConfigurationJob : IJob
    {
        public static JobKey JobKey { get; } = new JobKey(nameof(SchedulerConfigurationJob), "Scheduler");
        public static TriggerKey TriggerKey { get; } = new TriggerKey(JobKey.Name, JobKey.Group);

        private ICronJobRepository _cronJobRepository;
        private ISchedulerFactory _schedulerFactory;
        private ISchedulerConfigurator _schedulerConfigurator;
        
        private readonly string[] _groups;

        public SchedulerConfigurationJob(ICronJobRepository cronJobRepository, ISchedulerFactory schedulerFactory, ISchedulerConfigurator schedulerConfigurator)
        {
            _cronJobRepository = cronJobRepository;
            _schedulerFactory = schedulerFactory;
            _schedulerConfigurator = schedulerConfigurator;
            // The group list is read once, when this instance is constructed.
            _groups = CronJobGroups.GetCronJobGroups();
        }

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                var scheduler = await _schedulerFactory.GetScheduler().ConfigureAwait(false);
                var jobKeys = await scheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).ConfigureAwait(false);
                // Jobs in groups outside _groups are never removed here; the list is a copy so
                // entries can be deleted below.
                var unhandledJobKeys = new List<JobKey>(jobKeys.Where(c => _groups.Contains(c.Group)));
                // For example, with keys A and B in a cron group and only A in the repository, A
                // is passed to the configurator and B is interrupted and deleted.
                var cronJobs = _cronJobRepository.GetCronJobs();

                // Make sure all cron jobs are enabled
                foreach (CronJob job in cronJobs)
                {
                    // An entry of any other CronJob type is not scheduled, but its key is still
                    // crossed off below, so an existing job with that key survives.
                    switch (job)
                    {
                        case VismaCronJob:
                            await _schedulerConfigurator.ScheduleCronJobAsync<VismaJob>(scheduler, job.JobKey, job.CronExpression)
                                                        .ConfigureAwait(false);
                            break;
                        case DitioCronJob:
                            await _schedulerConfigurator.ScheduleCronJobAsync<DitioJob>(scheduler, job.JobKey, job.CronExpression)
                                                        .ConfigureAwait(false);
                            break;
                        case SmartDokCronJob:
                            await _schedulerConfigurator.ScheduleCronJobAsync<SmartDokJob>(scheduler, job.JobKey, job.CronExpression)
                                                            .ConfigureAwait(false);
                            break;
                    }

                    // Remove the jobs we've just handled so we're left with unhandled jobs after this loop
                    unhandledJobKeys.RemoveAll(c => c.Name == job.JobKey.Name && c.Group == job.JobKey.Group);
                }

                // Remove unused jobs
                foreach (var jobKey in unhandledJobKeys)
                    await scheduler.CancelJobAsync(jobKey).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw new JobExecutionException(e);
            }
        }
    }
}
