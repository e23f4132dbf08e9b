/*
 * Fills a budget report model for one project. It first gets a budget comparer, the project and
 * the company from other request handlers. It then narrows the project's budget rows by the
 * request's filters and projects them into report models, loading only the text and calculation
 * data the layout needs. Finally it sorts and numbers the rows in memory. Layout type 3 also
 * builds a notes list and keeps only rows with notes. Types 2, 4 and 5 attach calculation lines to
 * each row.
 */
using System.Linq.Expressions;
using LazyCache;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Reports.Query;

/// <summary>
/// Gets the comparer, project and company through the injected handlers rather than querying them
/// itself, so the report uses the same data those requests return.
/// </summary>
public class FillBudgetReportHandler(
    IApplicationDbContext db,
    IRequestHandler<GetCompany, Application.Reports.Models.Company> companyHandler,
    IRequestHandler<GetProject, Application.Reports.Models.Project> projectHandler,
    IRequestHandler<GetBudgetComparer, Domain.Comparers.BudgetComparer> budgetComparerHandler)
    : IRequestHandler<FillBudgetReport, Application.Reports.Models.BudgetReport>
{
    public async Task<Application.Reports.Models.BudgetReport> Handle(FillBudgetReport request, CancellationToken cancel)
    {
        // Types 4 and 5 count as calculation reports and also force internal notes to load; type 2
        // loads calculations without that.
        var oldCalcReport = request.Model.Layout.Type is 4 or 5;
        var calcReport = request.Model.Layout.Type == 2 || oldCalcReport;
        var notesReport = request.Model.Layout.Type == 3;

        var comparer = await budgetComparerHandler.Handle(new GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(false);

        request.Model.Project = await projectHandler.Handle(new GetProject(request.ProjectId, request.Model.SmallProject is not null), cancel).ConfigureAwait(false);
        request.Model.Company = await companyHandler.Handle(new(), cancel).ConfigureAwait(false);

        // Only rows with no AdditionId are taken, so every report row is a top-level budget post.
        var query = db.Budget

            .Where(p => p.ProjectId == request.ProjectId && p.AdditionId== null);
        
        
        if (request.Model.OnlyOptional)
            query = query.Where(p => p.IsOptional);
        // Ids applies even when SelectedIds is also given. A non-null but empty Ids matches no
        // rows.
        if (request.Ids != null)
            query = query.Where(p => request.Ids.Contains(p.Id));
        // When SelectedIds has entries, the chapter and revision filters in the else branch are
        // skipped.
        if (request.SelectedIds?.Length > 0)
            query = query.Where(p => request.SelectedIds.Contains(p.Id));
        else
        {
            // AllPostsId anywhere in the list turns off chapter filtering. Otherwise
            // WithoutChapterId takes precedence: with [WithoutChapterId, 7], only rows with no
            // chapter are kept, and chapter 7 is ignored.
            if (!request.PostnrChapterIds.Contains(PostnrChapter.AllPostsId))
                query = !request.PostnrChapterIds.Contains(PostnrChapter.WithoutChapterId)
                    ? query.Where(p => p.PostnrChapterId.HasValue && request.PostnrChapterIds.Contains(p.PostnrChapterId.Value))
                    : query.Where(p => !p.PostnrChapterId.HasValue);
            // With a revision, a row is visible if it was added at or before that revision and has
            // not expired by it. For revision 3, a row with AddedRevNr 2 and ExpiredRevNr 4 is
            // kept, while one with ExpiredRevNr 3 is dropped. Without a revision, only rows that
            // never expired are kept.
            query = request.Revision != null ?
                query.Where(p => p.XmlProjectId == request.Revision.XmlProjectId
                    && p.AddedRevNr <= request.Revision.RevisionNr
                    && (!p.ExpiredRevNr.HasValue || p.ExpiredRevNr > request.Revision.RevisionNr)) :
                query.Where(p => !p.ExpiredRevNr.HasValue);

        }

        if (notesReport)
        {
            // This runs before the notes filter below is added. The notes list therefore covers
            // every row matched so far, and each entry carries only the Budget fields the comparer
            // needs.
            request.Model.Calculations = await query
                .SelectMany(p => p.Calculation!
                    .Where(c => !string.IsNullOrEmpty(c.Notes))
                    .Select(c => new Application.Reports.Models.Calculation() { ResourceName = c.ResourceName, Notes = c.Notes, Budget = new Application.Reports.Models.Budget() { PostNr = p.PostNr, SequenceNr1 = p.SequenceNr1, SequenceNr2 = p.SequenceNr2, AdditionId = p.AdditionId, ChapterPath = p.ChapterPath } })
                ).ToListAsync(cancel).ConfigureAwait(false);
            // Sorting happens in memory with the same comparer used for the rows, then by resource
            // name within one post.
            request.Model.Calculations = request.Model.Calculations.OrderBy(p => p.Budget, comparer).ThenBy(p => p.ResourceName).ToList();

            // From here on, Budgets holds only rows with their own notes or external notes.
            query = query.Where(p => !string.IsNullOrEmpty(p.Notes) || p.HasExternalNotes);
        }

        // The Description setting picks the text form: 1 loads plain text, 2 loads RTF, and any
        // other value loads neither.
        request.Model.Budgets =
            await query.Select(p => new Application.Reports.Models.Budget
            {
                Id = p.Id,
                PostNr = p.PostNr,
                UnitName = p.UnitName,
                Quantity = p.Quantity,
                UnitCost = p.UnitCost,
                PostCost = p.PostCost,
                UnitPrice = p.UnitPrice,
                PostPrice = p.PostPrice,
                MarkupPercent = p.MarkupPercent,
                VatAmount = p.VatAmount,
                IsAlternative = p.IsAlternative,
                IsOptional = p.IsOptional,
                HasExternalNotes = p.HasExternalNotes,
                SequenceNr1 = p.SequenceNr1,
                SequenceNr2 = p.SequenceNr2,
                ChapterPath = p.ChapterPath,
                AdditionId = p.AdditionId,
                AddedRevNr = p.AddedRevNr,
                ExpiredRevNr = p.ExpiredRevNr,
                PostnrChapterId = p.PostnrChapterId,
                WorkCode = p.WorkCode,
                Notes = request.Model.Layout.InternalNotes
                    || notesReport
                    || oldCalcReport
                    ? p.Notes : null,
                PriceInfoQuantities = p.PriceInfoQuantities,
                DescriptionPlain = request.Model.Description == 1
                    ? p.DescriptionText.Plain : null,
                DescriptionRtf = request.Model.Description == 2
                    ? p.DescriptionText.Rtf : null,
                ExternalNoteRtf = request.Model.Layout.ExternalNotes || notesReport
                    ? p.ExternalNoteText.Rtf : null,
                Risk1Percent = p.Risk1Percent,
                Risk2Percent = p.Risk2Percent,
                Calculations = calcReport ? p.Calculation
                    .Select(c => new Application.Reports.Models.Calculation
                    {
                        ResourceName = c.ResourceName,
                        PostPrice = c.PostPrice,
                        VatRate = c.VatRate,
                        ResourceQuantity = c.ResourceQuantity,
                        UnitName = c.UnitName,
                        Formula = c.Formula,
                        UnitQuantity = c.UnitQuantity,
                        ResourceSelfCost = c.ResourceSelfCost,
                        PostCost = c.PostCost,
                        MarkupPercent = c.MarkupPercent,
                        PostPriceUnrounded = c.PostPriceUnrounded,
                        Notes = c.Notes,
                        LossPercent = c.LossPercent,
                        Id = c.Id,
                        BudgetId = c.BudgetId,
                        ParentId = c.ParentId,
                        Created = c.Created,
                        SequenceNr = c.SequenceNr
                    }).ToList() : null
            }).ToListAsync(cancel).ConfigureAwait(false);

        // Nr is assigned after this sort, so it is the zero-based position in comparer order.
        request.Model.Budgets.Sort(comparer);
        for (var i = 0; i < request.Model.Budgets.Count; i++)
        {
            var x = request.Model.Budgets[i];
            x.Nr = i;
            if (x.IsAlternative)
            {
                // Alternative posts stay in the list, but their price, cost and VAT are reported
                // as zero.
                x.PostPrice = 0;
                x.PostCost = 0;
                x.VatAmount = 0;
            }

            if (x.Calculations == null)
                continue;
            
            // The back-reference is set before the sequence call, which gets the calculations as
            // ICalculationComparable in a new list and with setNr false.
            x.Calculations.ForEach(c => c.Budget = x);
            Domain.Services.BudgetCalculator.SetCalculationSequence(x.Calculations.ToList<ICalculationComparable>(), setNr: false);
        }

        // The returned object is the request's own model, changed in place.
        return request.Model;
    }
}
