/*
 * Error from a failed Resolve; its message becomes the authentication failure text.
 */
namespace Misazo.MeldeVan.Svc.Api
{
    public record ResolveError(string ErrorMessage);
}
