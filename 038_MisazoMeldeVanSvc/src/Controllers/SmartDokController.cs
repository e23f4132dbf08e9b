/*
 * Drives the SmartDok integration page: listing, editing, saving and deleting SmartDok cron jobs,
 * testing their database and API credentials, and running a job on demand. Edit and
 * ConnectToSqlServer fill the form with the local SQL Server instances and the MeldeVan databases
 * found on a server. Save checks the account fields and database permissions before upserting the
 * job through the repository. Login builds a short-lived auth provider with the same client
 * configuration to prove the credentials work. Sync triggers the Quartz job in group "smartdok"
 * and waits for the completion service to report its result.
 */
using System.Text.Json;
using CronExpressionDescriptor;
using Flurl.Http;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Quartz;
using Semver;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Properties;
using Misazo.MeldeVan.Svc.Scheduling;

namespace Misazo.MeldeVan.Svc.Controllers;

[Authorize]
public class SmartDokController : Controller
{
    private ISchedulerFactory schedulerFactory;
    private IObserver<HttpCall> httpTrace;
    private ILogger<SmartDokController> logger;
    private ISmartDokCronJobRepository jobRepository;
    private IDatabaseFacade databaseFacade;
    private IDatabaseValidator databaseValidator;
    private IJobCompletionService jobCompletion;
    private JsonSerializerOptions serializerOptions;
    private SemVersion semVersion;
    
    public SmartDokController(
        ISchedulerFactory schedulerFactory,
        ISmartDokCronJobRepository jobRepository,
        IObserver<HttpCall> httpTrace,
        ILogger<SmartDokController> logger,
        IDatabaseFacade databaseFacade,
        IDatabaseValidator databaseValidator,
        IJobCompletionService jobCompletion,
        JsonSerializerOptions serializerOptions,
        SemVersion semVersion)
    {
        this.schedulerFactory = schedulerFactory;
        this.jobRepository = jobRepository;
        this.httpTrace = httpTrace;
        this.logger = logger;
        this.databaseFacade = databaseFacade;
        this.databaseValidator = databaseValidator;
        this.jobCompletion = jobCompletion;
        this.serializerOptions = serializerOptions;
        this.semVersion = semVersion;
    }
    
    public IActionResult Index()
    {
        ViewBag.Title = "SmartDok";
        var jobs = GetJobs();
        return View(jobs);
    }

    /// <summary>
    /// Returns only the partial view of the job table, built with the same model projection as
    /// Index.
    /// </summary>
    public IActionResult List()
    {
        return PartialView(GetJobs());
    }

    [HttpPost]
    public async Task<IActionResult> Edit(Guid? id)
    {
        // A new job starts with the local instance list. When id names a stored job, the model is
        // replaced by one built from that job.
        var model = new SmartDokModel
        {
            InstalledSqlServers = databaseFacade.GetLocalSqlServerInstances().ToList()
        };
        
        if (id is not null)
        {
            var job = jobRepository.FindById((Guid)id);
            if (job is not null)
            {
                model = new SmartDokModel(job);
                try
                {
                    // A failure to list databases is swallowed so the form still opens, and the
                    // fallback below then applies.
                    var databases = await databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());
                    model.Databases = databases.ToList();
                }
                catch { } // Ignore
            }
        }

        // With no databases listed, the job's own database name is offered as the only choice, so
        // the saved value still appears.
        if (model.Databases.Count == 0)
        {
            if (!string.IsNullOrEmpty(model.SqlServer?.Database))
            {
                model.Databases.Add(model.SqlServer?.Database);
            }
        }
        
        return PartialView(model);
    }

    [HttpPost]
    public async Task<IActionResult> CheckDb(SmartDokModel model)
    {
        // Only the second case of the validation result counts as an error, and its text is
        // returned as plain content. An empty result means the database passed.
        var databaseValidation = await databaseValidator.ValidateDatabaseAsync(model.SqlServer.ToString());
        if (databaseValidation.TryPickT1(out var error, out var _))
        {
            return Content(error.Value);
        }
        return new EmptyResult();
    }

    [HttpPost]
    public async Task<IActionResult> ConnectToSqlServer(SmartDokModel model)
    {
        // Binding errors are cleared because only the server details matter here, so only errors
        // added below are returned.
        ModelState.Clear();
        if (model?.SqlServer is not null)
        {
            // A typed database name overrides the one in the server details, so the connection
            // string built next targets it.
            if (!string.IsNullOrEmpty(model.DatabaseOptional))
            {
                model.SqlServer.Database = model.DatabaseOptional;
            }
            var databases = new List<string>();
            try
            {
                var databasesRetrieved = await databaseFacade.GetMeldeVanDatabasesAsync(model.SqlServer.ToString());
                databases.AddRange(databasesRetrieved);
                // The typed name is appended when it is not among the found databases. For
                // example, found ["A","B"] and typed "C" return ["A","B","C"].
                if (!string.IsNullOrEmpty(model.DatabaseOptional)
                && !databases.Contains(model.DatabaseOptional))
                {
                    databases.Add(model.DatabaseOptional);
                }

                return Json(databases);
            }
            catch (Exception ex)
            {
                // The exception message goes back in the 400 response so the form can show why the
                // connection failed.
                ModelState.AddModelError("", ex.Message);
                logger.LogError(ex, "Could not connect to SQL Server");
            }
        }
        else
        {
            ModelState.AddModelError("", Resources.Error);
        }

        return BadRequest(ModelState);
    }

    [HttpPost]
    public async Task<IActionResult> Save(SmartDokModel model)
    {
        // Account fields are checked first, and the permission query runs only when they passed.
        ValidateAccountModel(model);
        if (ModelState.IsValid)
        {
            // The login in the connection string must hold all four rights on the target database.
            // Otherwise a localized error naming the database and server is added and nothing is
            // saved.
            var permissions = new[] { "SELECT", "INSERT", "UPDATE", "DELETE" };
            var hasPermissions = await databaseFacade.HasDatabasePermissionsAsync(model.SqlServer.ToString(), permissions);
            if (!hasPermissions)
            {
                ModelState.AddModelError("", string.Format(Resources.MissingPaDbPermissions, model.SqlServer.Database, model.SqlServer.Server));
            }
        }
        
        if (ModelState.IsValid)
        {
            // An unknown id creates a new job, so Save handles both adding and editing through
            // Upsert.
            var job = jobRepository.FindById(model.Id) ?? new SmartDokCronJob();
            job.Name = model.Name;
            job.ConnectionString = model.SqlServer.ToString();
            job.Period = model.Period;
            job.CronExpression = model.CronExpression;
            job.CronEditor = model.CronEditor;
            job.AuthMethod = model.AuthMethod;
            // Fields of the unused method are cleared, so a job switched from credentials to an
            // access token keeps no stale username or password. A whitespace-only token is stored
            // as null. Any other AuthMethod value leaves these four fields as they were.
            switch (model.AuthMethod)
            {
                case SmartDokAuthMethod.Credentials:
                    job.IntegrationToken = model.IntegrationToken;
                    job.Username = model.Username;
                    job.Password = model.Password;
                    job.AccessToken = null;
                    break;
                case SmartDokAuthMethod.AccessToken:
                    job.IntegrationToken = null;
                    job.Username = null;
                    job.Password = null;
                    job.AccessToken = !string.IsNullOrWhiteSpace(model.AccessToken) ? model.AccessToken : null;
                    break;
            }
            
            jobRepository.Upsert(job);
            return Ok();
        }
        
        return BadRequest(ModelState);
    }

    [HttpPost]
    public IActionResult Delete(Guid[] ids)
    {
        // A null or empty id array deletes nothing, and the response is empty either way.
        if (ids is {Length: > 0})
        {
            foreach (var id in ids)
            {
                jobRepository.Delete(id);    
            }
        }

        return new EmptyResult();
    }
    
    [HttpPost]
    public string? CronDescription(string expression)
    {
        // Returns null for an empty expression; otherwise it returns the readable description from
        // CronExpressionDescriptor.
        if (string.IsNullOrEmpty(expression))
        {
            return null;
        }
        return ExpressionDescriptor.GetDescription(expression);
    }

    [HttpPost]
    public async Task<IActionResult> Login(SmartDokAccountModel model)
    {
        ValidateAccountModel(model);
        if (ModelState.IsValid)
        {
            // The tracing handler and the shared builder setup make the test request traced and
            // carry the X-App header and configured serializer.
            var middleware = new TracingHandler(httpTrace, false);
            void ConfigureBuilder(Flurl.Http.Configuration.FlurlClientBuilder builder) => this.ConfigureBuilder(builder, middleware);
            // Any method other than AccessToken falls through to the integration-token provider,
            // which takes the token, username and password. For Credentials, the earlier
            // validation has already rejected empty values.
            IHttpRequestAuthenticationProvider auth = model.AuthMethod switch
            {
                SmartDokAuthMethod.AccessToken =>
                    new SmartDok.BearerAuthProvider(
                        SmartDok.ApiSettings.BaseAddress, 
                        new SecureAccessToken(model.AccessToken!),
                        ConfigureBuilder),
                _ =>
                    new SmartDok.TokenAuthProvider(
                        SmartDok.ApiSettings.BaseAddress,
                        model.IntegrationToken!,
                        model.Username!,
                        model.Password!,
                        ConfigureBuilder)
            };
            // The provider is disposed when Login returns, whether authentication succeeded or
            // failed.
            using var authDisposable = (IDisposable)auth;
            try
            {
                using var request = new HttpRequestMessage();
                // Authenticating an empty request is the test. Any exception is logged and
                // answered with 401, while success falls through to 200.
                await auth.AuthenticateRequestAsync(request);
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Could not authenticate request");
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
                // Identifies the scheduled job by the id string in the "smartdok" group.
                var jobKey = new JobKey(id.ToString(), "smartdok");
                var scheduler = await schedulerFactory.GetScheduler();
                var executingJobs = await scheduler.GetCurrentlyExecutingJobs();
                // A job that is already running is refused instead of being triggered twice. The
                // exception is caught below and its message is returned in the 400 response.
                if (executingJobs.Any(context => context.JobDetail.Key.Equals(jobKey)))
                {
                    throw new InvalidOperationException("Job is already running");
                }
                
                await scheduler.TriggerJob(jobKey);

                // The request waits up to 30 minutes for the completion service. A failed result
                // rethrows the job's exception, so the same handler logs it and reports its
                // message.
                var timeout = TimeSpan.FromMinutes(30);
                var timeoutTokenSource = new CancellationTokenSource(timeout);
                var result = await jobCompletion.WaitForJobCompletionAsync(jobKey, timeoutTokenSource.Token);
                if (!result.IsSuccessful)
                {
                    throw result.Exception;
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Could not complete job");
                ModelState.AddModelError("", ex.Message);
                return BadRequest(ModelState);
            }
        }
        else
        {
            return BadRequest(ModelState);
        }

        return Ok();
    }

    private SmartDokModel[] GetJobs()
    {
        // Projects every stored job into the view model, which both Index and List use.
        return jobRepository.All().Select(job => new SmartDokModel(job)).ToArray();
    }

    /// <summary>
    /// Verify inputs before either saving or verifying new credentials and authentication
    /// </summary>
    private void ValidateAccountModel(SmartDokAccountModel model)
    {
        // Errors are added to ModelState rather than returned, so callers check ModelState.IsValid
        // afterwards. An AuthMethod outside these two cases adds no error.
        switch (model.AuthMethod)
        {
            case SmartDokAuthMethod.Credentials:
                if (string.IsNullOrWhiteSpace(model.IntegrationToken))
                {
                    ModelState.AddModelError("", Resources.ErrorIntegrationTokenRequired);
                }

                if (string.IsNullOrWhiteSpace(model.Username))
                {
                    ModelState.AddModelError("", Resources.ErrorUsernameRequired);    
                }

                if (string.IsNullOrWhiteSpace(model.Password))
                {
                    ModelState.AddModelError("", Resources.ErrorPasswordRequired);    
                }
                break;
            case SmartDokAuthMethod.AccessToken:
                if (string.IsNullOrWhiteSpace(model.AccessToken))
                {
                    ModelState.AddModelError("", Resources.ErrorAccessTokenRequired);
                }
                break;
        }
    }

    /// <summary>
    /// Adds necessary settings and middlewares
    /// </summary>
    private void ConfigureBuilder(Flurl.Http.Configuration.FlurlClientBuilder builder, DelegatingHandler middleware)
    {
        builder
            .BeforeCall(call =>
            {
                // Every request carries the service name and its semantic version, separated by a
                // semicolon.
                call.Request.Headers.Add("X-App", $"MeldeVan.Svc;{semVersion}");
            });
        // Flurl serializes JSON with the injected options instead of its own defaults.
        builder.Settings.JsonSerializer =
            new Flurl.Http.Configuration.DefaultJsonSerializer(serializerOptions);
        // Adds the tracing handler passed in from Login to the client's handler pipeline.
        builder
            .AddMiddlewareEx(middleware);
    }
}
