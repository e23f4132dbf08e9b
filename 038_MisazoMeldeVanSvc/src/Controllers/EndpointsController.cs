/*
 * Manages API endpoint settings in the settings repository: each endpoint has a name, SQL Server
 * connection string, two API keys and an enabled flag. Records are addressed by LiteDB ObjectId
 * strings that come in from the form and are parsed on each request. Saving upserts the record and
 * then clears the DB context factory resolver's cache. New endpoints start with two fresh random
 * keys, and GenerateApiKey lets the form replace either one.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using OneOf.Types;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class EndpointsController : Controller
    {
        private readonly Microsoft.Extensions.Logging.ILogger _logger;
        private Misazo.MeldeVan.Svc.Configuration.IEndpointSettingsRepository _repository;
        private Misazo.MeldeVan.Svc.Api.IApiDbContextFactoryResolver _factoryResolver;
        private Misazo.MeldeVan.Database.Interfaces.IDatabaseFacade _databaseFacade;
        private Misazo.MeldeVan.Svc.Interfaces.IDatabaseValidator _databaseValidator;

        public EndpointsController(
            Misazo.MeldeVan.Svc.Configuration.IEndpointSettingsRepository repository,
            ILogger<DitioController> logger,
            Misazo.MeldeVan.Svc.Api.IApiDbContextFactoryResolver factoryResolver,
            Misazo.MeldeVan.Database.Interfaces.IDatabaseFacade databaseFacade,
            Misazo.MeldeVan.Svc.Interfaces.IDatabaseValidator databaseValidator)
        {
            this._repository = repository;
            this._factoryResolver = factoryResolver;
            this._databaseFacade = databaseFacade;
            this._databaseValidator = databaseValidator;

            this._logger = logger;
        }

        public IActionResult Index()
        {
            ViewBag.Title = Resources.Endpoints;
            return View(this.GetEndpoints());
        }

        public IActionResult List()
        {
            return PartialView(this.GetEndpoints());
        }

        [HttpPost]
        public async Task<IActionResult> Edit(string id)
        {
            // Pre-filled with the local SQL Server instances; when id is empty it also gets fresh
            // keys below.
            var model = new Endpoint2Model { InstalledSqlServers = this._databaseFacade.GetLocalSqlServerInstances().ToList() };

            if (!string.IsNullOrEmpty(id))
            {
                // The id must be an ObjectId string; it is parsed before the lookup.
                var objectId = new LiteDB.ObjectId(id);
                var endpoint = this._repository.FindById(objectId);

                if (endpoint != null)
                {
                    model = new Endpoint2Model(endpoint);

                    // Failures are ignored so the form still opens with the saved values when the
                    // server is unreachable.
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
            else
            {
                // A new endpoint starts with two independent keys, so the form shows usable keys
                // before the user types anything.
                model.ApiKey1 = GetNewApiKey();
                model.ApiKey2 = GetNewApiKey();
            }

            return PartialView(model);
        }

        [HttpPost]
        public IActionResult Save(Endpoint2Model model)
        {
            if (this.ModelState.IsValid)
            {
                // An empty Id creates new settings; otherwise the stored record is loaded and
                // every listed field is overwritten.
                var endpoint = string.IsNullOrEmpty(model.Id) ? new Misazo.MeldeVan.Svc.Configuration.Models.EndpointSettings() : this._repository.FindById(new LiteDB.ObjectId(model.Id));
                endpoint.Name = model.Name;
                endpoint.ConnectionString = model.SqlServer.ToString();
                endpoint.ApiKey1 = model.ApiKey1;
                endpoint.ApiKey2 = model.ApiKey2;
                endpoint.Enabled = model.Enabled;

                this._repository.Upsert(endpoint);

                // Runs after the upsert so anything the resolver reloads comes from the saved
                // settings.
                this._factoryResolver.ClearCache();

                return Ok();
            }

            return BadRequest(this.ModelState);
        }

        [HttpPost]
        public IActionResult Delete(string[] ids)
        {
            if (ids != null && ids.Length > 0)
            {
                foreach (var id in ids)
                {
                    // Each id is parsed as an ObjectId and deleted one by one; a null or empty
                    // list does nothing.
                    this._repository.Delete(new LiteDB.ObjectId(id));
                }
            }

            return new EmptyResult();
        }

        [HttpPost]
        public async Task<IActionResult> CheckDb(Endpoint2Model model)
        {
            var res = await this._databaseValidator.ValidateDatabaseAsync(model.SqlServer.ToString());

            // The Error<string> case returns its message as text; an empty 200 means the database
            // passed.
            return res.TryPickT1(out Error<string> error, out _) ? this.Content(error.Value) : new EmptyResult();
        }

        [HttpPost]
        public async Task<IActionResult> ConnectToSqlServer(Endpoint2Model model)
        {
            // Clears binding errors so a 400 carries only the connection or missing-server error.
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
                    this._logger.LogError(ex, "Connect to SQL Server");
                }
            }
            else
            {
                ModelState.AddModelError("", Resources.Error);
            }

            return BadRequest(ModelState);
        }

        [HttpPost]
        public IActionResult GenerateApiKey()
        {
            return this.Content(GetNewApiKey());
        }

        private static string GetNewApiKey()
        {
            // 32 random bytes from the cryptographic generator encode to a 44-character Base64
            // string: 11 four-character groups, with one '=' of padding.
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
                return Convert.ToBase64String(bytes);
            }
        }

        private Endpoint2Model[] GetEndpoints()
        {
            // Maps every stored endpoint to a view model for Index and List.
            return this._repository.All().Select(eps => new Endpoint2Model(eps)).ToArray();
        }
    }
}
