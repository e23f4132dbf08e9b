/*
 * Deletes a project and the rows tied to it across many tables, given a DeleteProject request that
 * carries a context factory and the project id. Handle opens one context, stores it in the _db
 * field that every private helper reads, and runs a fixed sequence of set-based deletes inside the
 * delegate given to ExecuteInTransactionAsync. Each helper removes child rows before the rows they
 * hang off. Where rows point at Text, Document or Picture rows, the helper first reads those ids
 * into memory and deletes the referenced rows afterwards. The call order matters, because several
 * filters navigate through parent rows that a later step removes.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
namespace Misazo.MeldeVan.Application.Project.Command;

public class DeleteProjectHandler : IRequestHandler<DeleteProject>
{
    /// <summary>
    /// Handle assigns this field before any helper runs. The helpers have no context of their own,
    /// so calling one outside Handle would reach a null context, or one already disposed by an
    /// earlier call.
    /// </summary>
    private IApplicationDbContext _db;
    public async Task Handle(DeleteProject request, CancellationToken cancel)
    {
        // Each request gets a fresh context from its own factory, and the cancellation token
        // applies to creating it.
        _db = await request.DbContextFactory.CreateDbContextAsync(cancel).ConfigureAwait(false);
        // The discard holds the context, so it is disposed asynchronously when Handle returns,
        // after the transaction delegate has finished.
        await using var _ = _db.ConfigureAwait(false);
        // ExecuteDeleteAsync sends each DELETE straight to the database without loading entities.
        // Whether a later filter such as p.Tender.ProjectId still matches anything therefore
        // depends only on which rows earlier statements have already removed.
        await _db.ExecuteInTransactionAsync(async () =>
        {
            await DeleteTimeWorksAsync(request.ProjectId).ConfigureAwait(false);
            await DeleteIncomingInvoice(request.ProjectId).ConfigureAwait(false);
            await _db.InvoicingPlan.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            // This step must run before additions, measurement items, subcontractors, tenders and
            // accompany letters are deleted, because its filters join through those rows to reach
            // the project.
            await DeleteDocumentAndPicture(request.ProjectId).ConfigureAwait(false);
            await _db.ReportText.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.ProjectRecentOpen.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await DeleteProductionPlan(request.ProjectId).ConfigureAwait(false);
            await DeleteMeasurement(request.ProjectId).ConfigureAwait(false);
            await DeleteOutgoingInvoice(request.ProjectId).ConfigureAwait(false);
            await DeleteTender(request.ProjectId).ConfigureAwait(false);
            await DeleteBudgetAndCalculation(request.ProjectId).ConfigureAwait(false);
            await DeleteResource(request.ProjectId).ConfigureAwait(false);
            await _db.UserProject.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.ProjectTender.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.PostNrSchema.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.PostnrChapter.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await DeleteRevision(request.ProjectId).ConfigureAwait(false);
            await DeleteAddition(request.ProjectId).ConfigureAwait(false);
            await _db.AdditionGroup.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.AccompanyLetter.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            await _db.Logbook.Where(p => p.ProjectId == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            // The project row goes last, once the rows that filter on its id have been removed.
            await _db.Project.Where(p => p.Id == request.ProjectId).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
    }

    private async Task DeleteAddition(Guid projectId)
    {
        // Both text ids are read before the budget rows are deleted, because the filter reaches
        // the project only through each budget's Addition.
        var additionDescriptionTextIds = await _db.Budget.Where(p => p.Addition.ProjectId == projectId).Select(p => new { p.DescriptionTextId, p.ExternalNoteTextId }).ToListAsync().ConfigureAwait(false);
        await _db.Budget.Where(p => p.Addition.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Addition.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        // The nullable pairs are flattened and the nulls are dropped. For example, (t1, null) and
        // (t2, t3) become [t1, t2, t3].
        var textIds = additionDescriptionTextIds.SelectMany(p => new Guid?[] { p.DescriptionTextId, p.ExternalNoteTextId }).Where(p => p.HasValue).Select(p => p!.Value).ToList();
        // An empty list skips the statement, so no DELETE with an empty IN list is sent.
        if (textIds.Count > 0)
        {
            await _db.Text.Where(p => textIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteRevision(Guid projectId)
    {
        // The ids are materialised so that the RevisionXml delete, which matches on the same Id
        // values, can still find its rows after the revisions are gone.
        var keys = await _db.Revision.Where(p => p.ProjectId == projectId).Select(p => p.Id).ToListAsync().ConfigureAwait(false);
        await _db.Revision.Where(p => keys.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.RevisionXml.Where(p => keys.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
    }

    private async Task DeleteResource(Guid projectId)
    {
        // Only non-null signature text ids are selected, so the list holds plain Guids and needs
        // no further filtering.
        var signatureTextIds = await _db.Resource.Where(p => p.ProjectId == projectId && p.SignatureTextId.HasValue).Select(p => p.SignatureTextId!.Value).ToListAsync().ConfigureAwait(false);
        await _db.UserProject.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Resource.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        if (signatureTextIds.Count > 0)
        {
            // The text rows are deleted only after the resources that referenced them are gone.
            await _db.Text.Where(p => signatureTextIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteBudgetAndCalculation(Guid projectId)
    {
        // Text ids are read from both budgets and tenders before either is deleted, because both
        // queries filter through Tender.ProjectId.
        var descriptionTextIds = await _db.TenderBudget.Where(p => p.Tender.ProjectId == projectId && p.DescriptionTextId.HasValue).Select(p => p.DescriptionTextId!.Value).ToListAsync().ConfigureAwait(false);
        var projectTender = await _db.Tender.Where(p => p.ProjectId == projectId && p.DescriptionTextId.HasValue).Select(p => p.DescriptionTextId!.Value).ToListAsync().ConfigureAwait(false);
        // The children go in order: relations, offers (reached through Subcontractor.Tender),
        // subcontractors, budgets, and then the tenders themselves.
        await _db.TenderCalculationRelation.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Offer.Where(p => p.Subcontractor.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Subcontractor.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.TenderBudget.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Tender.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        // If an id appears in both lists, it does no harm, because Contains only tests membership.
        var textIds = descriptionTextIds.Concat(projectTender).ToList();
        if (textIds.Count > 0)
        {
            await _db.Text.Where(p => textIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteTender(Guid projectId)
    {
        // This method has the same shape as DeleteBudgetAndCalculation: it captures the
        // description text ids of tender budgets and tenders first, then deletes from the leaves
        // up to Tender.
        var descriptionTextIds = await _db.TenderBudget.Where(p => p.Tender.ProjectId == projectId && p.DescriptionTextId.HasValue).Select(p => p.DescriptionTextId!.Value).ToListAsync().ConfigureAwait(false);
        var tenderTextIds = await _db.Tender.Where(p => p.ProjectId == projectId && p.DescriptionTextId.HasValue).Select(p => p.DescriptionTextId!.Value).ToListAsync().ConfigureAwait(false);
        await _db.TenderCalculationRelation.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Offer.Where(p => p.Subcontractor.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Subcontractor.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.TenderBudget.Where(p => p.Tender.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.Tender.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        // The two id lists are joined so that a single statement removes the collected texts.
        var textIds = descriptionTextIds.Concat(tenderTextIds).ToList();
        if (textIds.Count > 0)
        {
            await _db.Text.Where(p => textIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteOutgoingInvoice(Guid projectId)
    {
        // There are three levels, deleted from the innermost out: sub-items through item and
        // invoice, then items, then the invoices that carry the project id.
        await _db.OutgoingInvoiceSubItem.Where(p => p.OutgoingInvoiceItem.OutgoingInvoice.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.OutgoingInvoiceItem.Where(p => p.OutgoingInvoice.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.OutgoingInvoice.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
    }

    private async Task DeleteMeasurement(Guid projectId)
    {
        // The text of each measurement item is captured before the items are deleted, since the
        // ids cannot be recovered afterwards.
        var keys = await _db.MeasurementItem.Where(p => p.Budget.ProjectId == projectId)
                    .Select(p => new
                    {
                        p.DescriptionTextId
                    }).ToListAsync().ConfigureAwait(false);
        // The items are deleted by the same Budget.ProjectId filter that the text-id query used.
        await _db.MeasurementItem.Where(p => p.Budget.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        // Null description ids are dropped. An item without text adds nothing to the delete.
        var textIds = keys.Select(p => p.DescriptionTextId).Where(p => p.HasValue).Select(p => p!.Value).ToList();
        if (textIds.Count > 0)
        {
            await _db.Text.Where(p => textIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteProductionPlan(Guid projectId)
    {
        // Plan items are reached through their plan's ProjectId, so they must be deleted before
        // the plans.
        await _db.ProductionPlanItem.Where(p => p.ProductionPlan.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        await _db.ProductionPlan.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
    }

    private async Task DeleteDocumentAndPicture(Guid projectId)
    {
        // Each block below follows one pattern: collect document or picture ids through a link
        // table filtered back to the project, delete the link rows, then delete the documents or
        // pictures. Empty lists skip both statements.
        var additionDocumentIds = await _db.AdditionDocument.Where(p => p.Addition.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (additionDocumentIds.Count > 0)
        {
            // The link rows are matched by DocumentId, not by owner. Every link row for those
            // documents is removed, including links that another owner would have.
            await _db.AdditionDocument.Where(p => additionDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => additionDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        var projectDocumentIds = await _db.ProjectDocument.Where(p => p.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (projectDocumentIds.Count > 0)
        {
            await _db.ProjectDocument.Where(p => projectDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => projectDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        // This filter walks MeasurementItem.Budget, so it depends on DeleteMeasurement not having
        // run yet.
        var measurementItemDocumentIds = await _db.MeasurementItemDocument.Where(p => p.MeasurementItem.Budget.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (measurementItemDocumentIds.Count > 0)
        {
            await _db.MeasurementItemDocument.Where(p => measurementItemDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => measurementItemDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        // Pictures follow the same pattern but go through PictureId and the Picture table.
        var measurementItemPictureIds = await _db.MeasurementItemPicture.Where(p => p.MeasurementItem.Budget.ProjectId == projectId).Select(p => p.PictureId).ToListAsync().ConfigureAwait(false);
        if (measurementItemPictureIds.Count > 0)
        {
            await _db.MeasurementItemPicture.Where(p => measurementItemPictureIds.Contains(p.PictureId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Picture.Where(p => measurementItemPictureIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        // Subcontractor documents are reached through Subcontractor.Tender, so they must be
        // collected while both of those rows still exist.
        var subcontractorDocumentIds = await _db.SubcontractorDocument.Where(p => p.Subcontractor.Tender.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (subcontractorDocumentIds.Count > 0)
        {
            await _db.SubcontractorDocument.Where(p => subcontractorDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => subcontractorDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        var tenderDocumentIds = await _db.TenderDocument.Where(p => p.Tender.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (tenderDocumentIds.Count > 0)
        {
            await _db.TenderDocument.Where(p => tenderDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => tenderDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
        // Accompany letter documents are collected here, before Handle deletes the accompany
        // letters near the end.
        var accompanyLetterDocumentIds = await _db.AccompanyLetterDocument.Where(p => p.AccompanyLetter.ProjectId == projectId).Select(p => p.DocumentId).ToListAsync().ConfigureAwait(false);
        if (accompanyLetterDocumentIds.Count > 0)
        {
            await _db.AccompanyLetterDocument.Where(p => accompanyLetterDocumentIds.Contains(p.DocumentId)).ExecuteDeleteAsync().ConfigureAwait(false);
            await _db.Document.Where(p => accompanyLetterDocumentIds.Contains(p.Id)).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteIncomingInvoice(Guid projectId)
    {
        // Distinct keeps one entry per invoice even when it has several items on this project.
        var keys = await _db.IncomingInvoiceItem.Where(p => p.ProjectId == projectId).Select(p => p.IncomingInvoiceId).Distinct().ToListAsync().ConfigureAwait(false);
        await _db.IncomingInvoiceItem.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
        if (keys.Count > 0)
        {
            // An invoice is deleted only when no items remain on it. For example, if invoice A has
            // items on this project and on another, only this project's items go and A stays.
            // Invoice B, with items on this project only, is deleted.
            await _db.IncomingInvoice.Where(p => keys.Contains(p.Id) && !p.IncomingInvoiceItem.Any()).ExecuteDeleteAsync().ConfigureAwait(false);
        }
    }

    private async Task DeleteTimeWorksAsync(Guid projectId)
    {
        // A time work keeps its text in its own Notes column, so the rows are all there is.
        await _db.Timework.Where(p => p.ProjectId == projectId).ExecuteDeleteAsync().ConfigureAwait(false);
    }
}
