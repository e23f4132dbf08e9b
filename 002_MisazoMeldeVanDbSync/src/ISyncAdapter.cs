/*
 * Contract for a disposable table synchronizer whose SyncAsync runs one sync pass.
 */
namespace Misazo.MeldeVan.DbSync;

public interface ISyncAdapter : IDisposable
{
    Task<SyncResult> SyncAsync();
}
