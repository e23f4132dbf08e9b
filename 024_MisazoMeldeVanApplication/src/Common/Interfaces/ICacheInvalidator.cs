/*
 * Clears cached data tied to a request; because it is contravariant, an invalidator for a base
 * request type also serves derived requests.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface ICacheInvalidator<in TRequest>
{
    void Invalidate(TRequest request);
}
