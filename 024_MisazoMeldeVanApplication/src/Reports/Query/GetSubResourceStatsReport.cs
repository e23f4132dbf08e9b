/*
 * Builds a cost report of the sub-resources consumed by a project's calculations. The handler
 * first fetches the company through an injected handler, then loads calculation rows and the
 * project's resource tree. It expands each calculation's resource into its child relations,
 * producing one report row per relation with scaled quantity and cost.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.Resource.Query;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

/// <summary>
/// ProjectId scopes both the calculation query and the resource tree; PrintDate is only copied into
/// the report.
/// </summary>
public record GetSubResourceStatsReport(Guid ProjectId, bool PrintDate) : IRequest<ResourceStatsReport>;

public class GetSubResourceStatsReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Company> companyHandler, IRequestHandler<GetResourceTree, ResourceTree> resourceTreeHandler) : IRequestHandler<GetSubResourceStatsReport, ResourceStatsReport>
{
    private readonly IApplicationDbContext db = db;
    private readonly IRequestHandler<GetCompany, Company> companyHandler = companyHandler;
    private readonly IRequestHandler<GetResourceTree, ResourceTree> resourceTreeHandler = resourceTreeHandler;

    public async Task<ResourceStatsReport> Handle(GetSubResourceStatsReport request, CancellationToken cancel)
    {
        ResourceStatsReport result = new()
        {
            PrintDate = request.PrintDate,
            Company = await companyHandler.Handle(new(), cancel).ConfigureAwait(false)
        };

        // Only budgets passing Budget.IsNotOptAltExpAddExpr and calculated resources with a
        // non-zero quantity are loaded, projected down to id and quantity.
        var calcs = await db.Calculation.Where(p => p.Budget, Domain.Entities.Budget.IsNotOptAltExpAddExpr).Where(p => p.Budget.ProjectId == request.ProjectId && p.ResourceQuantity != 0 && p.Resource.IsCalculated).Select(p => new { p.ResourceId, p.ResourceQuantity }).ToListAsync(cancel).ConfigureAwait(false);
        // Project-specific tree with predefined resources and groups, so relations can reach group
        // data for each row.
        var tree = await resourceTreeHandler.Handle(new(request.ProjectId) { GlobalResources = false, WithPredefined = true, WithGroups = true }, cancel).ConfigureAwait(false);

        foreach (var calc in calcs)
        {
            // Rows are appended, not merged, so a sub-resource reached from several calculations
            // appears once per calculation; e.g. calculation quantity 3, relation quantity 2, unit
            // cost 5 gives Quantity 6 and Cost 30.
            foreach (var r in tree.GetAllChildrenRelations(calc.ResourceId))
            {
                result.Resources.Add(new()
                {
                    ResourceId = r.RelatedResourceId,
                    ResourceName = r.RelatedResource.NativeName,
                    ResourceGroupId = r.RelatedResource.ResourceGroupId,
                    ResourceGroupName = r.RelatedResource.ResourceGroup!.NativeName,
                    UnitName = r.RelatedResource.UnitName,
                    Quantity = calc.ResourceQuantity * r.Quantity,
                    UnitCost = r.RelatedResource.UnitCost,
                    Cost = calc.ResourceQuantity * r.Quantity * r.RelatedResource.UnitCost
                });
            }
        }

        return result;
    }
}
