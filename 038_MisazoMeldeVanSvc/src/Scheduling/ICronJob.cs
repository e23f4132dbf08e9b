/*
 * A Quartz job key paired with a cron expression that callers can reassign.
 */
namespace Misazo.MeldeVan.Svc.Scheduling
{
    using Quartz;

    public interface ICronJob
    {
        JobKey JobKey { get; }
        string CronExpression { get; set; }
    }
}
