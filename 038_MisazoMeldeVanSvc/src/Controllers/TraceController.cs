/*
 * Serves the trace page, taking its title from the localized resources and rendering the default
 * view.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Misazo.MeldeVan.Svc.Properties;

namespace Misazo.MeldeVan.Svc.Controllers;

[Authorize]
public class TraceController : Controller
{
    public IActionResult Index()
    {
        ViewBag.Title = Resources.Trace;
        return View();
    }
}
