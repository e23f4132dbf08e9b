/*
 * Builds an authorized settings page and saves its changes. Index fills one model from the host's
 * names and description, the stored app username, password and language, the host's
 * semicolon-separated application URLs, and the supported cultures. It then adds the service's
 * logon account and path from WMI. Save checks the posted URLs, then writes the username, language
 * and optional new password to the app settings record and the joined URLs to the host settings
 * record.
 */
using System.Globalization;
using System.Management;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Topshelf.Runtime;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Messaging;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.Controllers;

[Authorize]
public class SettingsController : Controller
{
    private HostSettings settings;
    private IWebAppSettingsRepository appSettingsRepository;
    private IWebHostSettingsRepository hostSettingsRepository;
    private ILanguageSet languageSet;
    
    public SettingsController(
        HostSettings settings,
        IWebAppSettingsRepository appSettingsRepository, 
        IWebHostSettingsRepository hostSettingsRepository,
        ILanguageSet languageSet)
    {
        this.settings = settings;
        this.appSettingsRepository = appSettingsRepository;
        this.hostSettingsRepository = hostSettingsRepository;
        this.languageSet = languageSet;
    }
    
    [HttpGet]
    public IActionResult Index()
    {
        ViewBag.Title = "Settings";
        var appSettings = appSettingsRepository.Single();
        var hostSettings = hostSettingsRepository.Single();
        var model = new SettingsModel
        {
            Description = settings.Description,
            DisplayName = settings.DisplayName,
            ServiceName = settings.ServiceName,
            Username = appSettings.Username, 
            Password = appSettings.Password,
            Language = appSettings.Language,
            AppUrls = hostSettings.ApplicationUrl?.Split(';'),
            Languages = languageSet.SupportedCultures
                .Select(p => new SelectListItem
                {
                    Text = p.NativeName,
                    Value = p.Name
                })
                .ToArray(),
            MaxDbVersion = 20251025194039L
        };
        SetServiceProperties(model);
        return View(model);
    }
    
    [HttpPost]
    public IActionResult Save(SettingsModel model)
    {
        // app url validation
        var appUrl = model.AppUrls is not null ? string.Join(";", model.AppUrls) : string.Empty;
        if (!appUrl.Split(';').All(ValidateUri))
        {
            ModelState.AddModelError("", Properties.Resources.ErrorAppUrl);    
        }

        if (ModelState.IsValid)
        {
            var settings = appSettingsRepository.Single();
            settings.Username = model.Username;
            
            // DefaultThreadCurrentUICulture covers threads started later, CurrentUICulture covers
            // this request, and Resources.Culture covers resource lookups, so all three are set
            // together only when the language actually changes.
            if (settings.Language != model.Language)
            {
                settings.Language = model.Language;
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(settings.Language);
                CultureInfo.CurrentUICulture = new CultureInfo(settings.Language);
                Properties.Resources.Culture = CultureInfo.CurrentUICulture;
            }
            
            //only change password if a new one is provided
            if (!string.IsNullOrEmpty(model.Password))
            {
                // The hasher salts each hash, so the same password gives a different stored string
                // each time; an empty field keeps the existing hash.
                settings.Password = new PasswordHasher<WebAppSettings>().HashPassword(settings, model.Password);
            }
            appSettingsRepository.Update(settings);

            var hostSettings = hostSettingsRepository.Single();
            hostSettings.ApplicationUrl = appUrl;
            hostSettingsRepository.Update(hostSettings);
           
            return Ok();
        }

        return BadRequest(ModelState);
    }

    private static bool ValidateUri(string uri)
    {
        return Uri.TryCreate(uri, UriKind.Absolute, out var parsedUri)
            && (parsedUri.Scheme == Uri.UriSchemeHttp || parsedUri.Scheme == Uri.UriSchemeHttps);
    }

    private static void SetServiceProperties(SettingsModel model)
    {
        // Backslashes and single quotes are escaped so the name stays inside the quoted WQL
        // literal; a null name queries Name = ''.
        var serviceName = Program.ServiceName?.Replace("\\", "\\\\").Replace("'", "\\'");
        using (var searcher = new ManagementObjectSearcher($"select * from Win32_Service where Name = '{serviceName}'"))
        {
            // With no matching service, LogOnAs and ServicePath stay unset; with several matches,
            // the last one wins.
            foreach (ManagementObject obj in searcher.Get())
            {
                model.LogOnAs = obj["StartName"] as string;
                model.ServicePath = obj["PathName"] as string;
            }
        }
    }
}
