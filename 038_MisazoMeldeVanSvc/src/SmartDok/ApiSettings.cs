/*
 * Provides the fixed base address for the SmartDok HTTP API.
 */
namespace Misazo.MeldeVan.Svc.SmartDok;

public static class ApiSettings
{
    public static string BaseAddress
    {
        get;
    } = "https://api.smartdok.no/";
}
