/*
 * Runs a Visma sync for a period; the cancellation token is optional.
 */
namespace Misazo.MeldeVan.Svc.Visma
{
    using System.Threading;
    using System.Threading.Tasks;

    public interface IVismaSync
    {
        Task SyncAsync(int period, CancellationToken cancellationToken = default);
    }
}
