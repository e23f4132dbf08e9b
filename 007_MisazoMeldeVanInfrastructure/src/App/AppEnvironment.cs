namespace Misazo.MeldeVan.Infrastructure.App;

/// <summary>
/// Which Gemini Connected environment the program talks to.
/// </summary>
public enum AppEnvironment
{
    Development,
    Ci,
    Qa,
    Prod,
}
