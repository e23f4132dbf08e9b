/*
 * MVC controller for signed-in users that lists, edits, saves, deletes and manually runs Visma
 * cron jobs. Edit and the two Connect actions list database names from the connections in a
 * VismaModel so the form can fill its pickers. Save checks table permissions on both connections
 * before copying the model onto a stored VismaCronJob and upserting it. Sync triggers the Quartz
 * job whose key is built from the job Id and the visma group, the same key CronJob.JobKey
 * produces, then waits until IJobCompletionService reports the run finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Quartz;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Properties;
using Misazo.MeldeVan.Svc.Scheduling;

namespace Misazo.MeldeVan.Svc.Controllers;

[Authorize]
public class VismaController : Controller {
    private readonly ISchedulerFactory _schedulerFactory;
    private readonly IVismaCronJobRepository _jobRepository;
    private readonly ILogger<VismaController> _logger;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly IDatabaseValidator _databaseValidator;
    /// <summary>
    /// Used only by Sync, to await the end of a triggered run.
    /// </summary>
    private readonly IJobCompletionService _jobCompletion;

    public VismaController(ISchedulerFactory schedulerFactory, IVismaCronJobRepository jobRepository, ILogger<VismaController> logger,
                            IDatabaseFacade databaseFacade, IDatabaseValidator databaseValidator, IJobCompletionService jobCompletion) {
        _schedulerFactory = schedulerFactory;
        _jobRepository = jobRepository;
        _logger = logger;
        _databaseFacade = databaseFacade;
        _databaseValidator = databaseValidator;
        _jobCompletion = jobCompletion;
    }

    /// <summary>
    /// Index and List both render every stored job, converted to VismaModel through GetJobs.
    /// </summary>
    public IActionResult Index() {
        ViewBag.Title = "Visma";
        return View(GetJobs());
    }

    public IActionResult List() {
        return PartialView(GetJobs());
    }

    [HttpPost]
    public async Task<IActionResult> Edit(Guid? id) {
        // Starts as a blank model, so a missing id or an unknown job opens an empty create form.
        VismaModel model = new VismaModel();
        
        if (id.HasValue) {
            var job = _jobRepository.FindById(id.Value);
            if (job is not null) {
                model = new VismaModel(job);
                
                // Listing failures are swallowed so an unreachable server still lets the form
                // open; the database list then keeps whatever VismaModel built.
                try {
                    string[] databases = await _databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());
                    model.Databases = databases.ToList();
                }
                catch (Exception) { }
                
                if (model.VismaSqlServer != null) {
                    try {
                        string[] databases = await _databaseFacade.GetVismaDatabasesAsync(model.VismaSqlServer.ToString());
                        model.VismaDatabases = databases.ToList();
                    }
                    catch (Exception) { }

                    // When listing failed or found nothing, the saved database name is offered so
                    // the picker still shows the current choice.
                    if (model.VismaDatabases.Count == 0 && !string.IsNullOrEmpty(model.VismaSqlServer.Database)) {
                        model.VismaDatabases.Add(model.VismaSqlServer.Database);
                    }
                }
            }
        }
        
        // Local instances are listed on every request, including for new jobs.
        model.InstalledSqlServers = _databaseFacade.GetLocalSqlServerInstances().ToList();
        
        return PartialView(model);
    }

    [HttpPost]
    public async Task<IActionResult> CheckDb(VismaModel model) {
        var response = await _databaseValidator.ValidateDatabaseAsync(model.SqlServer.ToString());

        // TryPickT1 takes the second case of the response as the error and sends its Value back as
        // plain content; any other outcome returns an empty result.
        if (response.TryPickT1(out var error, out var true2))
        {
            return Content(error.Value);
        }

        return new EmptyResult();
    }

    [HttpPost]
    public async Task<IActionResult> ConnectToSqlServer(VismaModel model) {
        // Clears errors from binding the partly filled form, so only connection errors are
        // returned with a 400.
        ModelState.Clear();
        if (model?.SqlServer != null) {
            try {
                string[] databases = await _databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());
                return Json(databases);
            }
            catch (Exception e) {
                ModelState.AddModelError("", e.Message);
                _logger.LogError(e, "Could not connect to SQL Server");
            }
        }
        else {
            ModelState.AddModelError("", Resources.Error);
        }

        return BadRequest(ModelState);
    }

    [HttpPost]
    public async Task<IActionResult> ConnectToVismaSqlServer(VismaModel model) {
        ModelState.Clear();
        if (model?.VismaSqlServer != null) {
            var databases = new List<string>();
            var hasError = false;
            try {
                string[] array = await _databaseFacade.GetVismaDatabasesAsync(model.VismaSqlServer.ToString());
                databases.AddRange(array);
            }
            catch (Exception e) {
                ModelState.AddModelError("", e.Message);
                _logger.LogError(e, "Could not connect to Visma SQL Server");
                hasError = true;
            }

            // Falls back to the database already named in the connection when listing failed or
            // returned nothing.
            if (databases.Count == 0 && !string.IsNullOrEmpty(model.VismaSqlServer.Database)) {
                databases.Add(model.VismaSqlServer.Database);
            }

            // Returns 400 only when the list is empty because of an error. A reachable server with
            // no databases yields an empty JSON array, and a failure with a saved name yields just
            // that name and drops the errors.
            if (databases.Count != 0 || databases.Count == 0 && !hasError) {
                return Json(databases);
            }
        }
        else {
            ModelState.AddModelError("", Resources.Error);
        }

        return BadRequest(ModelState);
    }
    [HttpPost]
    public async Task<IActionResult> Save(VismaModel model) {
        if (ModelState.IsValid) {
            // Both connections must grant all four permissions; each failing check adds a
            // formatted error naming its database and server, and either one blocks the save. The
            // checks run only after model binding passed.
            string[] permissions = new[] { "SELECT", "INSERT", "UPDATE", "DELETE" };
            
            if (!await _databaseFacade.HasDatabasePermissionsAsync(model.SqlServer.ToString(), permissions)) {
                ModelState.AddModelError("", string.Format(Resources.MissingPaDbPermissions, model.SqlServer.Database, model.SqlServer.Server));
            }

            if (!await _databaseFacade.HasDatabasePermissionsAsync(model.VismaSqlServer.ToString(), permissions)) {
                ModelState.AddModelError("", string.Format(Resources.MissingVismaDbPermissions, model.VismaSqlServer.Database, model.VismaSqlServer.Server));
            }

        }        
        
        if (ModelState.IsValid) {
            // An unknown Id creates a new job, which LiteDB gives a fresh Guid on upsert; an
            // existing job keeps its Id and so its JobKey.
            var job = _jobRepository.FindById(model.Id) ?? new VismaCronJob();
            
            job.Name = model.Name;
            job.ConnectionString = model.SqlServer.ToString();
            job.VismaConnectionString = model.VismaSqlServer.ToString();
            job.CronExpression = model.CronExpression;
            job.CronEditor = model.CronEditor;
            job.Period = model.Period;
            
            _jobRepository.Upsert(job);
            return Ok();
        }

        return BadRequest(ModelState);
    }

    [HttpPost]
    public IActionResult Delete(Guid[] ids) {
        // Null or empty input does nothing, and each false result from Delete is ignored.
        if (ids != null && ids.Length != 0) {
            foreach (Guid id in ids) {
                _jobRepository.Delete(id);
            }
        }

        return new EmptyResult();
    }

    [HttpPost]
    public string CronDescription(string expression) {
        // Returns null for a null or empty expression; otherwise returns
        // CronExpressionDescriptor's text for it.
        return string.IsNullOrEmpty(expression) ? null : CronExpressionDescriptor.ExpressionDescriptor.GetDescription(expression);
    }

    [HttpPost]
    public async Task<IActionResult> Sync(Guid id) {
        if (ModelState.IsValid) {
            try {
                // Must equal CronJob.JobKey for the stored job (the Guid string as name, visma as
                // group) to target the scheduled job.
                var jobKey = new JobKey(id.ToString(), CronJobGroups.Visma);
                var scheduler = await _schedulerFactory.GetScheduler();
                var jobs = await scheduler.GetCurrentlyExecutingJobs();

                // Refuses to start a second run while the same key is executing; the exception is
                // caught below and becomes a 400.
                if (jobs.Any(context => jobKey.Equals(context.JobDetail.Key))) {
                    throw new InvalidOperationException("Job is already running");
                }

                await scheduler.TriggerJob(jobKey, CancellationToken.None);

                // Limits the wait for the triggered run to 30 minutes through the token passed to
                // WaitForJobCompletionAsync.
                var cts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
                var result = await _jobCompletion.WaitForJobCompletionAsync(jobKey, cts.Token);
                
                // A failed run rethrows its exception, so its message reaches the client in the
                // 400 response.
                if(!result.IsSuccessful) throw result.Exception;
            }
            catch (Exception e) {
                _logger.LogError(e, "Could not sync job");
                ModelState.AddModelError("", e.Message);
                return BadRequest(ModelState);
            }            
        }
        else return BadRequest(ModelState);

        return Ok();
    }

    /// <summary>
    /// Maps every stored job to a VismaModel for the Index and List views.
    /// </summary>
    private VismaModel[] GetJobs() {
        return _jobRepository.All().Select(job => new VismaModel(job)).ToArray();
    }
}
