/*
 * Builds the ServiceBus page, which lists the scheduled cron jobs whose databases the
 * multi-session bus currently has registered. Index reads the bus identities and the cron jobs. It
 * resolves each job's connection string to a database id through the identifier and keeps only the
 * jobs whose id is among the registered identities. A lookup that throws is logged and treated as
 * no id, so one unreachable database only drops its own row.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Messaging;
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.Controllers;

[Authorize]
public class ServiceBusController : Controller
{
    private ICronJobRepository cronJobRepository;
    private IDatabaseIdentifier databaseIdentifier;
    private ISqlServerMultiSessionBus bus;

    private ILogger<VismaController> logger;
    
    public ServiceBusController(
        ICronJobRepository cronJobRepository,
        IDatabaseIdentifier databaseIdentifier,
        ISqlServerMultiSessionBus bus,
        ILogger<VismaController> logger)
    {
        this.cronJobRepository = cronJobRepository;
        this.databaseIdentifier = databaseIdentifier;
        this.bus = bus;
        this.logger = logger;
    }
    
    public async Task<IActionResult> Index()
    {
        ViewBag.Title = "ServiceBus";
        var endpoints = new List<EndpointModel>();

        var registeredEndpoints = this.bus.GetBusIdentities();
        var cronJobs = this.cronJobRepository.GetCronJobs();
        foreach (var job in cronJobs)
        {
            var databaseId = await TryGetDatabaseIdAsync(job.ConnectionString).ConfigureAwait(false);
            // A job is listed only when its id resolved and the bus knows it. The display name
            // joins server and catalog, so DataSource .\SQLEXPRESS and InitialCatalog Payroll give
            // .\SQLEXPRESS\Payroll.
            if (databaseId is not null && registeredEndpoints.Contains(databaseId.Value))
            {
                var builder = new SqlConnectionStringBuilder(job.ConnectionString);
                endpoints.Add(new EndpointModel
                {
                    DatabaseId = databaseId.Value,
                    DatabaseName = builder.DataSource + "\\" + builder.InitialCatalog,
                    Group = job.JobKey.Group
                });
            }
        }
        return View(endpoints);
    }

    /// <summary>
    /// Returns null instead of throwing so the Index loop can skip the job, but the exception is
    /// still logged.
    /// </summary>
    private async Task<Guid?> TryGetDatabaseIdAsync(string connectionString)
    {
        try
        {
            var id = await this.databaseIdentifier.GetIdentityAsync(connectionString).ConfigureAwait(false);
            return id;
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, "Could not get database id");
            return null;
        }
    }
}
