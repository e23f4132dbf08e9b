/*
 * Connects the gallery view to MediatR picture requests for the measurement item the view
 * currently holds. View.MeasurementItemId is read when each call runs, not at construction, so
 * results follow the item the view last loaded. Loading and adding depend on that id, while
 * delete, reorder and text changes go by picture id alone.
 */
using MediatR;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;

public class MeasurementItemGalleryPresenter : Presenter<IMeasurementItemGalleryView>
{
    private readonly IMediator _mediator;

    public MeasurementItemGalleryPresenter(IMeasurementItemGalleryView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new MeasurementItemGalleryViewCommand(
            GePicturesAsync, 
            ReOrderPicturesAsync,
            AddPictureAsync,
            DeletePictureAsync,
            UpdatePictureTextAsync));
    }

    private Task AddPictureAsync(Picture picture)
    {
        // The property pattern also fails for a null View. In that case, or when no item is
        // selected, nothing is sent and a completed task is returned.
        return View is { MeasurementItemId: not null }
            ? _mediator.Send(new AddMeasurementItemPicture(View.MeasurementItemId.Value, picture))
            : Task.CompletedTask;
    }

    private Task DeletePictureAsync(Guid pictureId)
    {
        return _mediator.Send(new DeleteMeasurementItemPicture(pictureId));
    }
    
    private Task ReOrderPicturesAsync(List<Guid> pictureIds)
    {
        return _mediator.Send(new ReorderMeasurementItemPictures(pictureIds));
    }
    
    private Task UpdatePictureTextAsync(Guid id, string text)
    {
        return _mediator.Send(new ChangeMeasurementItemPictureDescription(id, text));
    }

    private async Task<List<Picture>> GePicturesAsync()
    {
        // With no item selected, an empty list is returned without querying.
        return View.MeasurementItemId == null
            ? []
            : await _mediator.Send(new GetMeasurementItemPictures(View.MeasurementItemId.Value));
    }
}
