/*
 * Tracks one remote item's sync state: the model is compared with the JSON body last sent or
 * received, kept in the sync record, to decide whether it changed. Successful uploads or downloads
 * refresh that body and move the matching anchor, while failures store an error record in
 * Conflict.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class SyncModel<T, Te> : ObjDiff where T : class, new() where Te : class, ISyncInfo
{
    private readonly IJsonSerializer _jsonSerializer;

    public T Model { get; }
    public Te SyncInfo { get; }

    public bool HasSynced => !string.IsNullOrWhiteSpace(SyncInfo.RequestBody);
    public bool Changed { get; private set; }

    public DateTime? LastModified => SyncInfoAnchor.Anchor(SyncInfo);

    public SyncModel(T model, Te syncInfo, IJsonSerializer jsonSerializer)
    {
        _jsonSerializer = jsonSerializer;

        Model = model;
        SyncInfo = syncInfo;

        // Changed is true only when a previous body exists, deserializes, and differs from the
        // model per DetectChanges; otherwise it starts false.
        var (success, requestBody) = jsonSerializer.TryDeserialize<T>(syncInfo.RequestBody);
        if (success)
            Changed = HasSynced && base.DetectChanges(Model, requestBody);
    }

    public void UploadSucceed(DateTime? modified)
    {
        Changed = false;
        // Snapshotting the current model makes the next construction compare against what was just
        // sent, and clearing Conflict ends any stored failure.
        SyncInfo.RequestBody = _jsonSerializer.Serialize(Model);
        SyncInfo.UpdateUploadAnchor(modified);
        SyncInfo.Conflict = null;
    }

    public void DownloadSucceed(DateTime? modified)
    {
        Changed = false;
        SyncInfo.RequestBody = _jsonSerializer.Serialize(Model);
        SyncInfo.UpdateDownloadAnchor(modified);
        SyncInfo.Conflict = null;
    }

    public async Task SyncFailedAsync(IHttpError error)
    {
        // Keeps status, URL, method and response text as JSON in Conflict until the next
        // successful sync, under the names HttpConflict reads; the status as its number, as
        // HttpConflict reads it without an enum converter.
        SyncInfo.Conflict = _jsonSerializer.Serialize(new
        {
            StatusCode = (int)error.StatusCode,
            ErrorMessage = await error.GetResponseStringAsync().ConfigureAwait(false),
            error.Url,
            error.Method
        });
    }

    public bool IsModifiedSince(DateTime modified)
    {
        // Both sides are normalized; with no anchor the minimum date is used, so any later time
        // counts as modified, while a time equal to the anchor does not.
        return SyncInfoAnchor.Normalize(modified) > SyncInfoAnchor.Normalize(LastModified ?? DateTime.MinValue);
    }
}
