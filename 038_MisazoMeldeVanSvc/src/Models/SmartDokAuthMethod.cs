/*
 * Two ways to authenticate against SmartDok: credentials or an access token.
 */
namespace Misazo.MeldeVan.Svc.Models
{
    public enum SmartDokAuthMethod
    {
        Credentials,
        AccessToken
    }
}
