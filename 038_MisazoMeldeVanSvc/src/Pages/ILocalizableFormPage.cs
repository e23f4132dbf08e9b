using Microsoft.AspNetCore.Mvc;

namespace Misazo.MeldeVan.Svc.Pages;

/// <summary>
/// A form page whose Save posts the edited settings.
/// </summary>
public interface ILocalizableFormPage
{
    Task<IActionResult> Save();
}
