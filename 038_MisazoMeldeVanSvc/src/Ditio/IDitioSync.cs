/*
 * Runs a Ditio sync for the given period, can be cancelled, and returns a nullable timestamp.
 */
namespace Misazo.MeldeVan.Svc.Ditio
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Svc.Configuration.Models;

    public interface IDitioSync
    {
        Task<DateTime?> SyncAsync(int period, CancellationToken cancelToken);
    }
}
