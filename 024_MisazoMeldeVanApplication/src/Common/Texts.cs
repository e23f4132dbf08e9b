namespace Misazo.MeldeVan.Application;

/// <summary>
/// Texts the handlers show the user.
/// </summary>
public static class Texts
{
    public const string missingTenderForBillingProject = "Missing tender for the billing project";
}
