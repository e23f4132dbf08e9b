/*
 * Connects the measurement documents view to MediatR requests: the constructor hands the view a
 * command whose callbacks come from this presenter. Each document callback reads the view's
 * current MeasurementItemId, so the view must set that id before it loads, saves, moves or toggles
 * documents. With no id, reads return an empty list and no request is sent. The folder callbacks
 * read and store the measurement document folder in the shared settings.
 */
using MediatR;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Documents.Measurement;

public class MeasurementDocPresenter : Presenter<IMeasurementDocView>
{
    private readonly IMediator _mediator;

    public MeasurementDocPresenter(IMeasurementDocView view, IMeldeVanSettings settings, IMediator mediator) : base(view)
    {
        _mediator = mediator;

        // This replaces the command the view was built with. The budget lookup and the file-name
        // lookup need no item id, so they go straight to the mediator.
        View.WithCommand(new MeasurementDocViewCommand(
            GetDocumentsAsync,
            budgetId => _mediator.Send(new GetPrevMeasurementDocuments(budgetId)),
            ToggleMeasurementDocumentsAsync,
            DeleteAsync,
            SaveAsync,
            MoveAsync,
            documentId => _mediator.Send(new GetDocumentFileName(documentId)),
            () => settings.DocumentMeasurementFolder,
            dir =>
            {
                settings.DocumentMeasurementFolder = dir;
                // The settings are written right after each folder change, so the new folder is
                // stored at once.
                settings.Write();
            }
            ));
    }

    private async Task<List<Document>> GetDocumentsAsync()
    {
        // With no item selected, the empty collection expression gives a new empty list and no
        // query is sent.
        return View.MeasurementItemId != null ?
            await _mediator.Send(new GetMeasurementDocuments(View.MeasurementItemId.Value)) : [];
    }

    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        if (View.MeasurementItemId != null)
        {
            await _mediator.Send(new DeleteMeasurementDocument(View.MeasurementItemId.Value, documentId));
        }

        return new DeleteDocumentResult(true, null);
    }

    private Task SaveAsync(Document document)
    {
        return View.MeasurementItemId == null ?
            Task.CompletedTask :
            _mediator.Send(new SaveMeasurementDocument(View.MeasurementItemId.Value, document));
    }

    private async Task<bool> MoveAsync(Guid documentId, bool up)
    {
        if (View.MeasurementItemId != null)
        {
            await _mediator.Send(new MoveMeasurementDocument(View.MeasurementItemId.Value, documentId, up));
        }

        return false;
    }

    private Task ToggleMeasurementDocumentsAsync(List<Document> docs)
    {
        return View.MeasurementItemId == null ? 
            Task.CompletedTask : 
            _mediator.Send(new ToggleMeasurementDocuments(View.MeasurementItemId.Value, docs));
    }
}
