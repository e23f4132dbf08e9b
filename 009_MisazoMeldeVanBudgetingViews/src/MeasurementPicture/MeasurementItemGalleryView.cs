/*
 * A gallery bound to one measurement item at a time. Switching items sets MeasurementItemId and
 * then reloads through the base gallery, whose picture requests the presenter answers by reading
 * that id.
 */
using Misazo.MeldeVan.Module.Views.Gallery;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;

public class MeasurementItemGalleryView : GalleryView, IMeasurementItemGalleryView
{
    public MeasurementItemGalleryView(IMeasurementItemGalleryViewCommand command) : base(command)
    {
    }

    public void WithCommand(IMeasurementItemGalleryViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }
    
    public Guid? MeasurementItemId { get; private set; }

    public async Task LoadPicturesAsync(Guid? measurementItemId)
    {
        // Passing the same id again, including null to null, does not trigger a reload.
        if (MeasurementItemId == measurementItemId) return;
        
        // This is set before the base load because the presenter reads it while fetching pictures.
        MeasurementItemId = measurementItemId;
        
        // A null id leaves the gallery uninitialized.
        IsInitialized = measurementItemId.HasValue;
        
        await base.LoadPicturesAsync();
    }
}
