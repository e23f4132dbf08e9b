/*
 * Connects the measurement-object list view to MediatR requests for one project. The constructor
 * wraps three private handlers in a MeasurementObjectManagerViewCommand and hands it to the view,
 * which calls them to load, delete and save rows. Save tells new rows from existing ones by an
 * empty Id.
 */
using MediatR;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.ListManager;
using static Misazo.MeldeVan.Module.Views.ListManager.ListManagerView;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;

public class MeasurementObjectManagerPresenter : Presenter<IMeasurementObjectManagerView>
{
    private readonly IMediator _mediator;

    /// <summary>
    /// Every query and every newly created object uses this project id.
    /// </summary>
    private readonly Guid _projectId;
    
    public MeasurementObjectManagerPresenter(Guid projectId, IMeasurementObjectManagerView view, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;
        
        // The handlers capture this presenter's mediator and project id, so the view works against
        // the correct project through this command.
        View.WithCommand(new MeasurementObjectManagerViewCommand(GetListItemAsync, DeleteAsync, SaveAsync));
    }
    
    private async Task<List<ListItem>> GetListItemAsync()
    {
        var items = await _mediator.Send(new GetMeasurementObjects(_projectId));

        // A row is read-only when it is linked to a measurement item. For example, a non-null
        // GeminiConnectedMeasurementItemId gives ReadOnly true, and null gives false.
        return items.Select(p => new ListItem { Id = p.Id, Name = p.Name, ReadOnly = p.GeminiConnectedMeasurementItemId != null }).ToList();
    }
    
    private async Task SaveAsync(ListItem item)
    {
        if (item is not null)
        {
            // Guid.Empty marks a row that is not stored yet. The new time-ordered id is written
            // back onto the item before the send, so a later save of the same row takes the rename
            // branch instead of creating a duplicate.
            if (item.Id == Guid.Empty)
            {
                item.Id = Guid.CreateVersion7(); 
                await _mediator.Send(new Save(new MeasurementObject { Id = item.Id, ProjectId = _projectId, Name = item.Name  }, false));
            }
            else
            {
                await _mediator.Send(new ChangeMeasurementObjectName(item.Id, item.Name));
            }
        }
    }

    private async Task<bool> DeleteAsync(ListItem item)
    {
        // A null item gives false without sending any request.
        return (item != null) && await _mediator.Send(new DeleteMeasurementObject(item.Id));
    }
}
