/*
 * Read-only source of scheduled job entries; GetCronJobs returns all of them as one array.
 */
namespace Misazo.MeldeVan.Svc.Configuration
{
    using LiteDB;
    using OneOf;
    using OneOf.Types;
    using Misazo.MeldeVan.Svc.Configuration.Models;
    using Misazo.MeldeVan.Svc.Data;

    public interface ICronJobRepository
    {
        CronJob[] GetCronJobs();
    }
}
