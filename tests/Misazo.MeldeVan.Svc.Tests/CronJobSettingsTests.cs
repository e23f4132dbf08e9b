/*
 * Checks two stages of cron job handling, each test over its own in-memory LiteDB. A controller's
 * Save writes a job and updates it when saved again with the same Id. SchedulerConfigurationJob
 * reads the three cron job repositories through CronJobRepository and brings a Quartz scheduler in
 * line with them. It is run twice with jobs changed and deleted in between, showing that triggers
 * follow the stored cron expressions and that jobs no longer stored are removed.
 */
using System.Collections.Specialized;
using LiteDB;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging.Abstractions;
using Quartz;
using Quartz.Impl;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Controllers;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Scheduling;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// Cron jobs saved from the admin pages into LiteDB, and the scheduler built from them.
/// </summary>
[Collection(ServiceHost.LiteDb)]
public class CronJobSettingsTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance per test, so each test starts with an empty database,
    /// released by Dispose.
    /// </summary>
    private readonly LiteDatabase _liteDb = new(new MemoryStream());

    public void Dispose() => _liteDb.Dispose();

    [Fact]
    public void DitioSave_StoresTheJobInLiteDb_AndASecondSaveUpdatesIt()
    {
        var repository = new DitioCronJobRepository(_liteDb);
        // Only the repository and logger are supplied; the test relies on Save not using the null
        // arguments.
        var controller = new DitioController(null!, repository, null!, NullLogger<DitioController>.Instance, null!, null!, null!);
        var model = new DitioModel
        {
            Name = "Nightly", Environment = DitioEnvironment.Test, ClientId = "client", ClientSecret = "secret",
            Username = "user", Password = "password", Period = 7, CronExpression = "0 0 2 * * ?",
            SqlServer = new SqlServerSettings("Data Source=127.0.0.1;Initial Catalog=MeldeVan;Integrated Security=True")
        };

        Assert.IsType<OkResult>(controller.Save(model));
        // A fresh repository over the same database reads back the row, so the assertion sees what
        // reached LiteDB.
        var saved = Assert.Single(new DitioCronJobRepository(_liteDb).All());
        // Copying the stored Id onto the model makes the second Save an update; the Assert.Single
        // below shows that no second row is added.
        model.Id = saved.Id;
        model.CronExpression = "0 30 5 * * ?";
        controller.Save(model);
        var updated = Assert.Single(new DitioCronJobRepository(_liteDb).All());

        Assert.NotEqual(Guid.Empty, saved.Id);
        // The job key is the job's Guid as text in the Ditio group, so each stored job has its own
        // scheduler key.
        Assert.Equal(new JobKey(saved.Id.ToString(), CronJobGroups.Ditio), saved.JobKey);
        Assert.Equal(("Nightly", DitioEnvironment.Test, "secret", 7), (saved.Name, saved.Environment, saved.ClientSecret, saved.Period));
        Assert.Contains("Initial Catalog=MeldeVan", saved.ConnectionString);
        Assert.Equal("0 30 5 * * ?", updated.CronExpression);
    }

    [Fact]
    public async Task SchedulerConfigurationJob_TurnsSavedCronJobsIntoTriggers_AndDropsRemovedJobs()
    {
        var smartDok = new SmartDokCronJobRepository(_liteDb);
        var ditio = new DitioCronJobRepository(_liteDb);
        var visma = new VismaCronJobRepository(_liteDb);
        var nightly = new SmartDokCronJob { Name = "Nightly", CronExpression = "0 0 2 * * ?" };
        var manual = new VismaCronJob { Name = "Manual only" };
        smartDok.Upsert(nightly);
        visma.Upsert(manual);
        // A unique instance name gives this run its own scheduler, since Quartz shares schedulers
        // of the same name within a process; one worker thread is enough because no job needs to
        // fire here.
        var schedulerFactory = new StdSchedulerFactory(new NameValueCollection
        {
            ["quartz.scheduler.instanceName"] = Guid.NewGuid().ToString(),
            ["quartz.threadPool.maxConcurrency"] = "1"
        });
        // Fetched from the same factory that SchedulerConfigurationJob receives, so this handle
        // sees the jobs and triggers that it registers.
        var scheduler = await schedulerFactory.GetScheduler();
        var configuration = new SchedulerConfigurationJob(new CronJobRepository(smartDok, ditio, visma), schedulerFactory, new SchedulerConfigurator());

        // The test passes null for the execution context, relying on the job not reading it.
        await configuration.Execute(null!);
        var trigger = Assert.IsAssignableFrom<ICronTrigger>(Assert.Single(await scheduler.GetTriggersOfJob(nightly.JobKey)));
        // A job with no cron expression is still stored, but without a trigger, as the checks
        // below show.
        var manualStored = await scheduler.CheckExists(manual.JobKey);
        var manualTriggers = await scheduler.GetTriggersOfJob(manual.JobKey);

        nightly.CronExpression = "0 15 3 * * ?";
        smartDok.Upsert(nightly);
        // Deleting the job from its repository before the second run is what must make the
        // configuration job remove it from the scheduler.
        visma.Delete(manual.Id);
        await configuration.Execute(null!);
        var rescheduled = Assert.IsAssignableFrom<ICronTrigger>(Assert.Single(await scheduler.GetTriggersOfJob(nightly.JobKey)));

        Assert.Equal("0 0 2 * * ?", trigger.CronExpressionString);
        Assert.Equal(typeof(SmartDok.SmartDokJob), (await scheduler.GetJobDetail(nightly.JobKey))!.JobType);
        Assert.True(manualStored);
        Assert.Empty(manualTriggers);
        Assert.Equal("0 15 3 * * ?", rescheduled.CronExpressionString);
        Assert.False(await scheduler.CheckExists(manual.JobKey));
        // Shuts down the named scheduler so it does not keep running after the test.
        await scheduler.Shutdown();
    }
}
