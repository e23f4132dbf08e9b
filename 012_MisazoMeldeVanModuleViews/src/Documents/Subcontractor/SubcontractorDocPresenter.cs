/*
 * Connects a subcontractor documents view to requests sent through a mediator and to a folder
 * setting. The constructor builds a command whose loading, deleting and saving run through this
 * presenter. Its file-name lookup sends a query directly, and its directory getter and setter use
 * the subcontractor folder setting. Measurement and move operations get nulls and so fall back to
 * the interface defaults. The loading and saving callbacks read the view's current subcontractor
 * ID at the time they are called.
 */
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;
using MediatR;

namespace Misazo.MeldeVan.Module.Views.Documents.Subcontractor;

public class SubcontractorDocPresenter : Presenter<ISubcontractorDocView>
{
    private readonly IMediator _mediator;

    public SubcontractorDocPresenter(
        ISubcontractorDocView view,
        IMeldeVanSettings settings,
        IMediator mediator) : base(view)
    {
        // The command built below casts View to IViewWithCommand; if the view does not implement
        // that interface, the cast throws at construction.
        _mediator = mediator;

        ((IViewWithCommand<ISubcontractorDocViewCommand>)View).WithCommand(new SubcontractorDocViewCommand(GetDocumentsAsync, null, null, DeleteAsync, SaveAsync, null, (documentId) => mediator.Send(new GetDocumentFileName(documentId)), () => settings.DocumentSubcontractorFolder, (string dir) =>
        {
            // The folder is set on the settings object before Write is called, so Write sees the
            // new value.
            settings.DocumentSubcontractorFolder = dir;
            settings.Write();
        }));
    }

    /// <summary>
    /// With no subcontractor selected, this returns an empty list without sending a query.
    /// </summary>
    private async Task<List<Document>> GetDocumentsAsync()
        => View.SubcontractorId.HasValue
            ? await _mediator.Send(new GetSubcontractorDocuments(View.SubcontractorId.Value))
            : [];

    /// <summary>
    /// Reports success once the delete request completes. An exception from Send propagates rather
    /// than becoming a failed result.
    /// </summary>
    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        await _mediator.Send(new DeleteSubcontractorDocument(documentId));

        return new DeleteDocumentResult(true);
    }

    /// <summary>
    /// Without a subcontractor ID the save is skipped and a completed task is returned, so nothing
    /// is sent.
    /// </summary>
    private Task SaveAsync(Document document)
        => View.SubcontractorId.HasValue
            ? _mediator.Send(new SaveSubcontractorDocument(View.SubcontractorId.Value, document))
            : Task.CompletedTask;
}
