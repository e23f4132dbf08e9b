/*
 * Manages scheduled Ditio sync jobs: it lists, edits, saves and deletes job definitions in the
 * cron-job repository, helps pick a SQL Server database for a job, checks Ditio credentials and
 * runs a job on demand. Edit and ConnectToSqlServer query the SQL Server named in the model for
 * MeldeVan databases so the form can offer them. Save copies form fields onto the stored job, or a
 * new one, and upserts it. Sync builds the Quartz key from the job id under group "ditio",
 * triggers that job, and holds the request open until the completion service reports the outcome
 * or 30 minutes pass.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CronExpressionDescriptor;
using Flurl;
using IdentityModel.Client;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using OneOf.Types;
using Quartz;
using Quartz.Impl.Matchers;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Ditio;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Properties;
using Misazo.MeldeVan.Svc.Scheduling;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class DitioController : Controller
    {
        private readonly Microsoft.Extensions.Logging.ILogger _logger;
        private ISchedulerFactory _schedulerFactory;
        private IDitioCronJobRepository _jobRepository;
        /// <summary>
        /// Receives the HTTP calls traced during Login's token request.
        /// </summary>
        private IObserver<HttpCall> _httpTrace;
        private IDatabaseFacade _databaseFacade;
        private IDatabaseValidator _databaseValidator;
        /// <summary>
        /// Reports when a triggered Quartz job finishes, which lets Sync answer with the job's real
        /// outcome instead of just "triggered".
        /// </summary>
        private IJobCompletionService _jobCompletion;

        public DitioController(
            ISchedulerFactory schedulerFactory,
            IDitioCronJobRepository jobRepository,
            IObserver<HttpCall> httpTrace,
            ILogger<DitioController> logger,
            IDatabaseFacade databaseFacade,
            IDatabaseValidator databaseValidator,
            IJobCompletionService jobCompletion)
        {
            this._schedulerFactory = schedulerFactory;
            this._jobRepository = jobRepository;
            this._httpTrace = httpTrace;
            this._databaseFacade = databaseFacade;
            this._databaseValidator = databaseValidator;
            this._jobCompletion = jobCompletion;
            this._logger = logger;
        }

        /// <summary>
        /// Full page; List returns the same data as a partial so the table can be refreshed without
        /// reloading the page.
        /// </summary>
        public IActionResult Index()
        {
            ViewBag.Title = "Ditio";
            return View(this.GetJobs());
        }

        public IActionResult List()
        {
            return PartialView(this.GetJobs());
        }

        [HttpPost]
        public async Task<IActionResult> Edit(Guid? id)
        {
            // Pre-filled with the local SQL Server instances; when id is missing or matches no
            // stored job, this blank model is what the view gets.
            var model = new DitioModel { InstalledSqlServers = this._databaseFacade.GetLocalSqlServerInstances().ToList() };

            if (id.HasValue)
            {
                var cronJob = this._jobRepository.FindById(id.Value);

                if (cronJob != null)
                {
                    model = new DitioModel(cronJob);

                    // Lookup failures are swallowed so the form still opens with the job's saved
                    // values when its server can't be reached; Databases then keeps whatever the
                    // model constructor set.
                    try
                    {
                        var databases = await this._databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());
                        model.Databases = databases.ToList();
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }

            return PartialView(model);
        }

        [HttpPost]
        public IActionResult Save(DitioModel model)
        {
            if (this.ModelState.IsValid)
            {
                // A null from FindById, for example for an unknown or empty Guid, means the fields
                // below are written onto a new job. Every listed field, secrets included, is
                // replaced by the form value.
                var cronJob = this._jobRepository.FindById(model.Id) ?? new Misazo.MeldeVan.Svc.Configuration.Models.DitioCronJob();
                cronJob.Name = model.Name;
                cronJob.ConnectionString = model.SqlServer.ToString();
                cronJob.Environment = model.Environment;
                cronJob.ClientId = model.ClientId;
                cronJob.ClientSecret = model.ClientSecret;
                cronJob.Username = model.Username;
                cronJob.Password = model.Password;
                cronJob.CronExpression = model.CronExpression;
                cronJob.CronEditor = model.CronEditor;
                cronJob.Period = model.Period;

                this._jobRepository.Upsert(cronJob);

                return Ok();
            }

            return BadRequest(this.ModelState);
        }

        [HttpPost]
        public IActionResult Delete(Guid[] ids)
        {
            // A null or empty list does nothing; the reply is an empty result either way.
            if (ids != null && ids.Length > 0)
            {
                foreach (var id in ids)
                {
                    this._jobRepository.Delete(id);
                }
            }

            return new EmptyResult();
        }

        [HttpPost]
        public async Task<IActionResult> CheckDb(DitioModel model)
        {
            var res = await this._databaseValidator.ValidateDatabaseAsync(model.SqlServer.ToString());

            // The validator returns a OneOf; when it holds the Error<string> case, its message
            // goes back as text, and an empty 200 means the database passed.
            return res.TryPickT1(out Error<string> error, out _) ? this.Content(error.Value) : new EmptyResult();
        }

        [HttpPost]
        public async Task<IActionResult> ConnectToSqlServer(DitioModel model)
        {
            // Drops model-binding errors, so a 400 from here carries only the missing-server error
            // or the connection error.
            ModelState.Clear();

            if (model?.SqlServer != null)
            {
                try
                {
                    var databases = await this._databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());

                    return new JsonResult(databases);
                }
                catch (Exception ex)
                {
                    ModelState.AddModelError("", ex.Message);
                    this._logger.LogError(ex, "Could not connect to SqlServer");
                }
            }
            else
            {
                ModelState.AddModelError("", Resources.Error);
            }

            return BadRequest(ModelState);
        }

        [HttpPost]
        public string CronDescription(string expression)
        {
            // Empty input returns null, so no description is shown; otherwise
            // CronExpressionDescriptor turns the expression into readable text.
            if (string.IsNullOrEmpty(expression))
            {
                return null;
            }
            else
            {
                return ExpressionDescriptor.GetDescription(expression);
            }
        }

        [HttpPost]
        public async Task<IActionResult> Login(DitioAccountModel model)
        {
            if (ModelState.IsValid)
            {
                // Setup custom http handler to trace http communications
                var httpHandler = new TracingHandler(this._httpTrace, false);

                using var authProvider = new DitioAuthProvider(
                    o =>
                    {
                        // Flurl appends "connect/token" as a path segment of the identity base URL
                        // to build the token endpoint.
                        o.Address = model.IdentityBaseUrl.AppendPathSegment("connect/token");
                        o.ClientId = model.ClientId;
                        o.ClientSecret = model.ClientSecret;
                        o.UserName = model.Username;
                        o.Password = model.Password;
                        o.Scope = model.Scope;
                    },
                    httpHandler,
                    true);

                try
                {
                    using var request = new HttpRequestMessage();
                    // An empty request is "authenticated" only to force a token fetch with the
                    // given credentials; any exception, bad credentials or an unreachable server
                    // alike, becomes 401.
                    await authProvider.AuthenticateRequestAsync(request);
                }
                catch (Exception e)
                {
                    this._logger.LogError(e, "Could not authenticate request");
                    return Unauthorized();
                }
            }
            else
            {
                return BadRequest(ModelState);
            }

            return Ok();
        }

        [HttpPost]
        public async Task<IActionResult> Sync(Guid id)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    // The name is the job's Guid text and the group is "ditio", so this only finds
                    // a job scheduled under exactly that key.
                    var jobKey = new JobKey(id.ToString(), "ditio");

                    // check if job is already running
                    var scheduler = await this._schedulerFactory.GetScheduler();
                    var currentJobs = await scheduler.GetCurrentlyExecutingJobs();
                    // Refuses a second parallel run; the exception falls into the catch below and
                    // reaches the client as a 400 with its message.
                    if (currentJobs.Any(context => context.JobDetail.Key.Equals(jobKey)))
                    {
                        throw new InvalidOperationException("Job is already running");
                    }

                    // trigger job
                    await scheduler.TriggerJob(jobKey);

                    // Wait for completion
                    var cts = new CancellationTokenSource(TimeSpan.FromMinutes(30));
                    // The 30-minute token is handed to the completion service so the request can't
                    // wait forever.
                    var result = await this._jobCompletion.WaitForJobCompletionAsync(jobKey, cts.Token);

                    if (!result.IsSuccessful)
                    {
                        // Rethrowing the job's own exception sends its message to the client
                        // through the catch below.
                        throw result.Exception;
                    }
                }
                catch (Exception e)
                {
                    this._logger.LogError(e, "Could not sync job");
                    ModelState.AddModelError("", e.Message);
                    return BadRequest(ModelState);
                }
            }
            else
            {
                return BadRequest(ModelState);
            }

            return Ok();
        }

        private DitioModel[] GetJobs()
        {
            // Maps every stored job to a view model; Index and List both use it.
            return this._jobRepository.All().Select(job => new DitioModel(job)).ToArray();
        }
    }
}
