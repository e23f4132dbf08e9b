/*
 * A gallery command that forwards each of its five operations to a delegate given to the
 * constructor. Any delegate left null falls back to the matching member of DefaultImplementation
 * reached through IGalleryViewCommand. The presenter passes all five delegates, so the fallbacks
 * only apply to callers that construct it with fewer.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.Gallery;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;

public partial class MeasurementItemGalleryViewCommand(
    Func<Task<List<Picture>>>? gePicturesAsync = null,
    Func<List<Guid>, Task>? reOrderPicturesAsync = null,
    Func<Picture, Task>? addPictureAsync = null,
    Func<Guid, Task>? deletePictureAsync = null,
    Func<Guid, string, Task>? updatePictureTextAsync = null) : IMeasurementItemGalleryViewCommand
{
    private readonly IMeasurementItemGalleryViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// The fallback is resolved once, at construction. Each remaining field follows the same
    /// null-coalescing rule for its own operation.
    /// </summary>
    private readonly Func<Task<List<Picture>>> _gePicturesAsync = gePicturesAsync ?? ((IGalleryViewCommand)new DefaultImplementation()).GePicturesAsync;
    private readonly Func<List<Guid>, Task> _reOrderPicturesAsync = reOrderPicturesAsync ?? ((IGalleryViewCommand)new DefaultImplementation()).ReOrderPicturesAsync;
    private readonly Func<Picture, Task> _addPictureAsync = addPictureAsync ?? ((IGalleryViewCommand)new DefaultImplementation()).AddPictureAsync;
    private readonly Func<Guid, Task> _deletePictureAsync = deletePictureAsync ?? ((IGalleryViewCommand)new DefaultImplementation()).DeletePictureAsync;
    private readonly Func<Guid, string, Task> _updatePictureTextAsync = updatePictureTextAsync ?? ((IGalleryViewCommand)new DefaultImplementation()).UpdatePictureTextAsync;

    /// <summary>
    /// Calls pass straight through to the stored delegates, with arguments unchanged and no extra
    /// checks. For example, UpdatePictureTextAsync(id, "text") becomes _updatePictureTextAsync(id,
    /// "text").
    /// </summary>
    public Task<List<Picture>> GePicturesAsync() => _gePicturesAsync();
    public Task ReOrderPicturesAsync(List<Guid> pictureIds) => _reOrderPicturesAsync(pictureIds);
    public Task AddPictureAsync(Picture picture) => _addPictureAsync(picture);
    public Task DeletePictureAsync(Guid pictureId) => _deletePictureAsync(pictureId);
    public Task UpdatePictureTextAsync(Guid pictureId, string text) => _updatePictureTextAsync(pictureId, text);
}
