/*
 * Immutable record with value equality that carries only one project's Guid.
 */
namespace Misazo.MeldeVan.Infrastructure.Connected
{
    public record MeasurementsDownloadedArgs (Guid ProjectId);
}
