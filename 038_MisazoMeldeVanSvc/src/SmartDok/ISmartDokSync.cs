/*
 * Runs a SmartDok sync over the given period, can be cancelled, and returns no value.
 */
namespace Misazo.MeldeVan.Svc.SmartDok
{
    using System.Threading;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Svc.Configuration.Models;
    using Misazo.MeldeVan.Svc.SmartDok.Models;

    public interface ISmartDokSync
    {

        Task SyncAsync(int period, CancellationToken cancelToken);
    }
}
