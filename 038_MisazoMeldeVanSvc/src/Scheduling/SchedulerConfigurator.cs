/*
 * Makes a durable Quartz job and its cron triggers match a given key and cron expression.
 * ScheduleCronJobAsync takes a per-scheduler lock and starts ScheduleCronJobInternalAsync, which
 * branches on whether the job exists and whether the expression is empty; an empty expression
 * means the job stays stored without cron triggers. CreateJob and CreateCronTrigger build the job
 * detail and a trigger with a fresh random name.
 */
using System.Runtime.CompilerServices;
using Quartz;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public class SchedulerConfigurator : ISchedulerConfigurator
    {
        /// <summary>
        /// ConditionalWeakTable hands out one lock object per scheduler instance and drops the
        /// entry once that scheduler is collected.
        /// </summary>
        private static readonly ConditionalWeakTable<IScheduler, object> Locks = new();

        public Task ScheduleCronJobAsync<TJob>(IScheduler scheduler, JobKey jobKey, string cronExpression, CancellationToken cancellationToken = default)
            where TJob : IJob
        {
            lock (Locks.GetValue(scheduler, _ => new object()))
            {
                return ScheduleCronJobInternalAsync<TJob>(scheduler, jobKey, cronExpression, cancellationToken);
            }
        }

        private async Task ScheduleCronJobInternalAsync<TJob>(IScheduler scheduler, JobKey jobKey, string cronExpression, CancellationToken cancellationToken = default)
            where TJob : IJob
        {
            if (await scheduler.CheckExists(jobKey, cancellationToken).ConfigureAwait(false))
            {
                // Only cron triggers are considered; triggers of other kinds on the job are left
                // in place.
                var triggers = (await scheduler.GetTriggersOfJob(jobKey, cancellationToken)
                                               .ConfigureAwait(false))
                                                .OfType<ICronTrigger>().ToList();

                if (!string.IsNullOrEmpty(cronExpression))
                {
                    if (triggers.Count > 0)
                    {
                        // Each cron trigger whose expression differs is replaced by a new trigger
                        // with a new name; e.g. a trigger on "0 0 * * * ?" given "0 30 * * * ?" is
                        // rescheduled, while one already matching is kept.
                        foreach (var trigger in triggers)
                        {
                            // Update if cron has changed
                            if (trigger.CronExpressionString != cronExpression)
                            {
                                var newTrigger = CreateCronTrigger(jobKey, cronExpression);
                                await scheduler.RescheduleJob(trigger.Key, newTrigger, cancellationToken).ConfigureAwait(false);
                            }
                        }
                    }
                    else
                    {
                        // Job exists, but doesn't have a trigger
                        var newTrigger = CreateCronTrigger(jobKey, cronExpression);
                        await scheduler.ScheduleJob(newTrigger, cancellationToken).ConfigureAwait(false);
                    }
               }
               else 
               {
                    // Unschedule the service (delete all active triggers)
                    foreach(var trigger in triggers)
                    {
                        // The durable job itself stays stored, so a later non-empty expression
                        // takes the branch that adds a trigger.
                        await scheduler.UnscheduleJob(trigger.Key, cancellationToken).ConfigureAwait(false);
                    }
               }
            }
            else
            {
                if (!string.IsNullOrEmpty(cronExpression))
                {
                    // Job doesn't exist, create both job and trigger
                    var job = CreateJob<TJob>(jobKey);
                    var trigger = CreateCronTrigger(jobKey, cronExpression);
                    await scheduler.ScheduleJob(job, trigger, cancellationToken).ConfigureAwait(false);
                }
                else
                {
                    // Just create the job
                    var job = CreateJob<TJob>(jobKey);
                    // replace is false; the job is durable, which Quartz requires for a job stored
                    // without any trigger.
                    await scheduler.AddJob(job, false, cancellationToken).ConfigureAwait(false);
                }
            }
        }

        private static IJobDetail CreateJob<TJob>(JobKey jobKey)
            where TJob : IJob
        {
            return JobBuilder.Create<TJob>()
                .WithIdentity(jobKey)
                .StoreDurably()
                .Build();
        }

        private static ITrigger CreateCronTrigger(JobKey jobKey, string cronExpression)
        {
            // The name is "tr" plus the first 8 hex digits of a new GUID, in the job's group, so
            // repeated calls produce distinct trigger keys.
            var uniqueId = Guid.NewGuid().ToString("N").Substring(0, 8);
            return TriggerBuilder.Create()
                             .WithIdentity($"tr{uniqueId}", jobKey.Group)
                             .WithCronSchedule(cronExpression, x => { x.WithMisfireHandlingInstructionFireAndProceed(); })
                             .ForJob(jobKey)
                             .Build();
        }
    }
}
