using Microsoft.AspNetCore.Mvc;

namespace Misazo.MeldeVan.Svc.Pages.Shared;

/// <summary>
/// A form page whose Delete removes the selected records.
/// </summary>
public interface IDeletableFormPage
{
    IActionResult Delete();
}
