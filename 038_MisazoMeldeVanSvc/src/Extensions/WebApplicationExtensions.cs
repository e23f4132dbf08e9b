/*
 * Adds middleware that fires the scheduler, service bus and heartbeat configuration jobs right
 * away, each time a Visma, Ditio or SmartDok page finishes a Save or Delete request.
 */
using System.Diagnostics.CodeAnalysis;
using Quartz;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Messaging;
using Misazo.MeldeVan.Svc.Scheduling;
using Misazo.MeldeVan.Svc.Pages;
using Misazo.MeldeVan.Svc.Pages.Shared;

namespace Misazo.MeldeVan.Svc.Extensions;

using WebApplication = Microsoft.AspNetCore.Builder.WebApplication;

public static class WebApplicationExtensions
{
    /// <summary>
    /// Matching is case-insensitive, so route values such as "visma" or "SAVE" still count.
    /// </summary>
    private static readonly HashSet<string> Controllers = new(new[]
    {
        "Visma",
        "Ditio",
        "SmartDok",
    }, StringComparer.OrdinalIgnoreCase);

    private static readonly HashSet<string> Actions = new(new[]
    {
        nameof(ILocalizableFormPage.Save),
        nameof(IDeletableFormPage.Delete),
    }, StringComparer.OrdinalIgnoreCase);

    public static void WatchJobConfigurations(this WebApplication app)
    {
        app.Use(async (context, next) =>
        {
            // The downstream pipeline runs first, so routing has filled RouteValues and the save
            // or delete has completed before any job is triggered. The check runs whatever the
            // response status.
            await next.Invoke(context);

            var routeValues = context.Request.RouteValues;

            if (routeValues.TryGetValue("controller", out var controller) &&
                routeValues.TryGetValue("action", out var action) &&
                Controllers.Contains(controller?.ToString()) &&
                Actions.Contains(action?.ToString()))
            {
                var scheduler = await app.Services.GetService<ISchedulerFactory>().GetScheduler().ConfigureAwait(false);

                // Each job is triggered only if the scheduler knows its key; jobs that are not
                // registered are skipped.
                if (await scheduler.CheckExists(SchedulerConfigurationJob.JobKey).ConfigureAwait(false))
                {
                    await scheduler.TriggerJob(SchedulerConfigurationJob.JobKey).ConfigureAwait(false);
                }

                if (await scheduler.CheckExists(ServiceBusConfigurationJob.JobKey).ConfigureAwait(false))
                {
                    await scheduler.TriggerJob(ServiceBusConfigurationJob.JobKey).ConfigureAwait(false);
                }

                if (await scheduler.CheckExists(HeartbeatJob.JobKey).ConfigureAwait(false))
                {
                    await scheduler.TriggerJob(HeartbeatJob.JobKey).ConfigureAwait(false);
                }
            }
        });
    }
}
