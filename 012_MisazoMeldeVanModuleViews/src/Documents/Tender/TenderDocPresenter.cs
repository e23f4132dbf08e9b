/*
 * Connects a tender documents view to requests sent through a mediator and to a tender folder
 * setting. The constructor builds a command whose loading, deleting and saving run through this
 * presenter. Its file-name lookup sends a query directly, and its directory callbacks read and
 * write the tender folder. Measurement and move operations fall back to defaults. Loading and
 * saving read both TenderId and IsOrder from the view at call time.
 */
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.Documents.Tender;
using MediatR;

namespace Misazo.MeldeVan.Module.Views.Documents.Tender;

public class TenderDocPresenter : Presenter<ITenderDocView>
{
    /// <summary>
    /// Only Send is used, so the narrower ISender is enough.
    /// </summary>
    private readonly ISender _mediator;

    public TenderDocPresenter(
        ITenderDocView view,
        IMeldeVanSettings settings,
        ISender mediator) : base(view)
    {
        _mediator = mediator;

        ((IViewWithCommand<ITenderDocViewCommand>)View).WithCommand(new TenderDocViewCommand(GetDocumentsAsync, null, null, DeleteAsync, SaveAsync, null, (documentId) => mediator.Send(new GetDocumentFileName(documentId)), () => settings.DocumentTenderFolder, (string dir) =>
        {
            // The folder is assigned before Write, so Write includes the new value.
            settings.DocumentTenderFolder = dir;
            settings.Write();
        }));
    }

    /// <summary>
    /// The query carries both TenderId and IsOrder, so the result depends on the view's current
    /// pair. With no tender selected, it returns an empty list without sending anything.
    /// </summary>
    private async Task<List<Document>> GetDocumentsAsync() =>
        View.TenderId.HasValue
            ? await _mediator.Send(new GetTenderDocuments(View.TenderId.Value, View.IsOrder))
            : [];

    /// <summary>
    /// Returns success whenever Send completes; a thrown exception propagates instead.
    /// </summary>
    private async Task<DeleteDocumentResult> DeleteAsync(Guid documentId)
    {
        await _mediator.Send(new DeleteTenderDocument(documentId));

        return new DeleteDocumentResult(true);
    }

    /// <summary>
    /// The save is skipped when no tender is selected, and IsOrder is passed with the document.
    /// </summary>
    private Task SaveAsync(Document document) =>
        View.TenderId.HasValue
            ? _mediator.Send(new SaveTenderDocument(View.TenderId.Value, document, View.IsOrder))
            : Task.CompletedTask;
}
