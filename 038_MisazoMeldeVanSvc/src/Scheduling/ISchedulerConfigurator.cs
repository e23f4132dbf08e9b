/*
 * Schedules job type TJob on a given Quartz scheduler under a job key and cron expression; TJob
 * must implement IJob for Quartz to run it.
 */
using Quartz;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Ditio;
using Misazo.MeldeVan.Svc.SmartDok;
using Misazo.MeldeVan.Svc.Visma;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public interface ISchedulerConfigurator
    {
        Task ScheduleCronJobAsync<TJob>(IScheduler scheduler, JobKey jobKey, string cronExpression, CancellationToken cancellationToken = default) where TJob : IJob;
    }
}
