/*
 * Builds a resource statistics report for a project. It copies the request's print fields and the
 * company into the result. Only when the request carries no StatResources does it query
 * calculation rows of the project's budgets and project them into resource stats. It then filters
 * by subcontractor or own resources and swaps names for their native names. When budgets are
 * included, it sorts the rows with the project's budget comparer and numbers the budgets in
 * sequence.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Resource = Misazo.MeldeVan.Domain.Entities.Resource;

public class GetResourceStatsReportHandler(IApplicationDbContext db,
    IRequestHandler<GetCompany, Models.Company> companyHandler,
    IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler) 
    : IRequestHandler<GetResourceStatsReport, ResourceStatsReport>
{
    public async Task<ResourceStatsReport> Handle(GetResourceStatsReport request, CancellationToken cancel)
    {
        var result = new ResourceStatsReport
        {
            PrintDate = request.PrintDate,
            SubTitle = request.SubTitle,
            StatResources = request.StatResources,
            Company = await companyHandler.Handle(new(), cancel).ConfigureAwait(false)
        };

        // When the caller supplies StatResources, the query is skipped and Resources is left
        // unset.
        if (request.StatResources == null)
        {
            // Rows with a zero resource quantity are dropped, and the second Where applies the
            // budget expression IsNotOptAltExpAddExpr through the Budget navigation.
            var q = db.Calculation
                .Where(p => p.Budget.ProjectId == request.ProjectId
                            && p.ResourceQuantity != 0)
                .Where(p => p.Budget, Domain.Entities.Budget.IsNotOptAltExpAddExpr);

            // Subcontractor takes precedence over Own, and if neither flag is set every resource
            // passes.
            if (request.Subcontractor)
            {
                q = q.Where(p => p.Resource.CustomerId != null);
            }
            else if (request.Own)
            {
                // Own resources have no customer and belong to a group whose IsFromPriceRequest is
                // false.
                q = q.Where(p => p.Resource.CustomerId == null && !p.Resource.ResourceGroup.IsFromPriceRequest);
            }

            result.Resources = await q.Select(p => new ResourceStat
            {
                Budget = request.IncludeBudget ? new Models.Budget
                {
                    Id = p.Budget.Id,
                    PostNr = p.Budget.PostNr,
                    Quantity = p.Budget.Quantity,
                    SequenceNr1 = p.Budget.SequenceNr1,
                    SequenceNr2 = p.Budget.SequenceNr2,
                    AdditionId = p.Budget.AdditionId,
                    ChapterPath = p.Budget.ChapterPath
                } : null,
                ResourceGroupId = p.Resource.ResourceGroupId,
                ResourceGroupName = p.Resource.ResourceGroup.Name,
                ResourceId = p.ResourceId,
                ResourceName = p.Resource.Name,
                Cost = p.PostCost,
                UnitName = p.Resource.UnitName,
                Quantity = p.ResourceQuantity,
                Price = p.PostPrice
            }).ToListAsync(cancel).ConfigureAwait(false);

            foreach (var p in result.Resources)
            {
                // NativeName is read from a domain entity, so after the query a temporary entity
                // is built from the projected id and name.
                p.ResourceGroupName = new ResourceGroup {Id = p.ResourceGroupId, Name = p.ResourceGroupName}.NativeName;
                p.ResourceName = new Resource {Id = p.ResourceId, Name = p.ResourceName}.NativeName;
            }

            if (request.IncludeBudget)
            {
                var comparer = await budgetComparerHandler.Handle(new(request.ProjectId), cancel)
                    .ConfigureAwait(false);
                // The cast lets the budget comparer order rows by their Budget, and this sort runs
                // in memory.
                result.Resources = result.Resources.OrderBy(p => (IBudgetComparable)p.Budget, comparer).ToList();
                var i = 0;
                var prevId = Guid.Empty;
                result.Resources.ForEach(p =>
                {
                    // Nr counts changes of budget id in sorted order, so ids A, A, B, A get 1, 1,
                    // 2, 3, and because prevId starts at Guid.Empty the first row gets 1.
                    if (prevId != p.Budget.Id)
                    {
                        i++;
                    }
                    prevId = p.Budget.Id;
                    p.Budget.Nr = i;
                });
            }
        }

        return result;
    }
}
