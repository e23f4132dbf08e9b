/*
 * Builds a production plan report by flattening every item of the requested plans into report
 * items that copy budget and plan fields, with the company details taken from a separate handler.
 * It then fills in addition number and type, and, unless only first rows are printed, the RTF
 * descriptions, each through one batched query over distinct ids. Finally it sorts the items with
 * a project-specific budget comparer and numbers them in order.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Comparers;
using BudgetModel = Misazo.MeldeVan.Application.Reports.Models.Budget;

namespace Misazo.MeldeVan.Application.Reports.Query;

using ProductionPlan = Misazo.MeldeVan.Application.Reports.Models.ProductionPlan;

public class GetProductionPlanReportHandler :
    IRequestHandler<GetProductionPlanReport, ProductionPlanReport> {
    private IApplicationDbContext db;
    private IRequestHandler<GetCompany, Company> companyHandler;
    private IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler;

    public GetProductionPlanReportHandler(IApplicationDbContext db,
        IRequestHandler<GetCompany, Company> companyHandler,
        IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler) {
        this.db = db;
        this.companyHandler = companyHandler;
        this.budgetComparerHandler = budgetComparerHandler;
    }

    public async Task<ProductionPlanReport> Handle(GetProductionPlanReport request,
        CancellationToken cancel) {
        // DescriptionPlain stays null when an item's budget has no loaded description text.
        var result = new ProductionPlanReport {
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            PrintOnlyFirstRow = request.PrintOnlyFirstRow,
            Items = request.Plans.SelectMany(p => p.ProductionPlanItem).Select(p =>
                new ProductionPlanItem {
                    CompletedTaskQuantity = p.CompletedTaskQuantity,
                    CorrectedTaskQuantity = p.TaskQuantity,
                    Budget = new BudgetModel {
                        DescriptionId = p.Budget.DescriptionTextId,
                        PostNr = p.Budget.PostNr,
                        AdditionId = p.Budget.AdditionId,
                        SequenceNr1 = p.Budget.SequenceNr1,
                        SequenceNr2 = p.Budget.SequenceNr2,
                        ChapterPath = p.Budget.ChapterPath,
                        DescriptionPlain = p.Budget.DescriptionText?.Plain,
                    },
                    Plan = new ProductionPlan {
                        DeadlineDate = p.ProductionPlan.DeadlineDate,
                        Id = p.ProductionPlanId,
                        SequenceNr = p.ProductionPlan.SequenceNr,
                        StartDate = p.ProductionPlan.StartDate,
                        TaskDescription = p.ProductionPlan.TaskDescription,
                    },
                }).ToList(),
        };

        // hents separat for å unngå dobbelthenting mot databasen
        var addKeys = result.Items.Where(p => p.Budget.AdditionId != null)
            .Select(p => p.Budget.AdditionId!.Value).Distinct().ToArray();

        // With no addition ids the database query is skipped entirely.
        if (addKeys.Length > 0) {
            var additions = await db.Addition.Where(p => addKeys.Contains(p.Id))
                .Select(p => new {p.Id, p.AdditionType, p.Number})
                .ToListAsync(cancel).ConfigureAwait(false);

            // One addition can match several items, so each matching item gets the same number and
            // type. Items whose addition id is not found keep their defaults.
            foreach (var addition in additions)
                foreach (var item in result.Items.Where(p => p.Budget.AdditionId == addition.Id)) {
                    item.AdditionNumber = addition.Number;
                    item.AdditionType = addition.AdditionType;
                }
        }

        // RTF texts are only needed when every row is printed, so they are not loaded otherwise.
        if (!result.PrintOnlyFirstRow) {
            var descriptionIds = result.Items.Where(p => p.Budget.DescriptionId != null)
                .Select(p => p.Budget.DescriptionId!.Value).Distinct().ToArray();

            if (descriptionIds.Length > 0) {
                var texts = await db.Text.Where(p => descriptionIds.Contains(p.Id))
                    .ToDictionaryAsync(p => p.Id, p => p.Rtf, cancel).ConfigureAwait(false);

                // Items with a null description id, or with an id missing from the loaded texts,
                // keep DescriptionRtf unset.
                foreach (var item in result.Items)
                    if (item.Budget.DescriptionId is {} key &&
                        texts.TryGetValue(key, out var rtf))
                        item.Budget.DescriptionRtf = rtf;
            }
        }

        // The comparer comes from the first plan's ProjectId and is used to order items from every
        // plan. With no plans there are no items, so sorting and numbering are skipped.
        if (request.Plans.Count > 0) {
            var comparer = await budgetComparerHandler.Handle(
                new GetBudgetComparer(request.Plans[0].ProjectId), cancel).ConfigureAwait(false);
            result.Items = result.Items.OrderBy(p => p.Budget, comparer).ToList();

            // Nr is the zero-based position after sorting, so three sorted items get 0, 1 and 2.
            for (var i = 0; i < result.Items.Count; i++)
                result.Items[i].Budget.Nr = i;
        }

        return result;
    }
}
