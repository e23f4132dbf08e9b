/*
 * Helpers on IScheduler that remove a job and read its upcoming cron fire times.
 */
using Quartz;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public static class SchedulerExtensions
    {
        public static async Task CancelJobAsync(this IScheduler scheduler, JobKey jobKey, CancellationToken cancellationToken = default)
        {
            if (await scheduler.CheckExists(jobKey, cancellationToken).ConfigureAwait(false))
            {
                // Interrupt asks running instances to stop before DeleteJob removes the job and
                // its triggers; an unknown key does nothing.
                await scheduler.Interrupt(jobKey, cancellationToken).ConfigureAwait(false);
                await scheduler.DeleteJob(jobKey, cancellationToken).ConfigureAwait(false);
            }
        }

        public static async Task<DateTimeOffset?[]> GetNextFireTimesAsync(this IScheduler scheduler, JobKey jobKey, CancellationToken cancellationToken = default)
        {
            var triggers = (await scheduler.GetTriggersOfJob(jobKey, cancellationToken).ConfigureAwait(false))
                            .OfType<ICronTrigger>().ToList();

            // Return all next fire dates of this job
            return triggers.Select(c => c.GetNextFireTimeUtc()).ToArray();
        }
    }
}
