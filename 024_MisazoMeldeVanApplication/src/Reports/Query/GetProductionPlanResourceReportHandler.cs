/*
 * Builds the production plan resource report: it loads the company, then expands each plan item's
 * budget calculation into resource quantities scaled by the item's task percent. It then merges
 * the rows per plan and resource, copying the plan's description and dates from the request.
 */
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

public class GetProductionPlanResourceReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Company> companyHandler) : IRequestHandler<GetProductionPlanResourceReport, ProductionPlanReport>
{
    public async Task<ProductionPlanReport> Handle(GetProductionPlanResourceReport request, CancellationToken cancel)
    {
        var ret = new ProductionPlanReport
        {
            Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false)
        };

        // With no plans requested, the report holds only the company, and Resources stays at
        // whatever value the report type gives it.
        if (request.Plans.Count > 0)
        {
            // ToDictionary throws if two requested plans share an Id. The same lookup filters the
            // query and later supplies the plan fields.
            var dic = request.Plans.ToDictionary(p => p.Id, p => p);

            // One row is produced per calculation line of each matching plan item, for example
            // TaskPercent 25 with ResourceQuantity 8 gives TaskQuantity 2.
            ret.Resources = await db.ProductionPlanItem
                .Where(c => dic.Keys.Contains(c.ProductionPlanId))
                .SelectMany(c => c.Budget.Calculation.Select(e => new ProductionPlanResource
                {
                    PlanId = c.ProductionPlanId,
                    ResourceName = e.Resource.Name,
                    ResourceUnit = e.Resource.UnitName,
                    TaskQuantity = c.TaskPercent * e.ResourceQuantity / 100
                }))
                .ToListAsync(cancel)
                .ConfigureAwait(false);


            //summary and add plan properties to resources
            ret.Resources = ret.Resources.GroupBy(g => new { g.PlanId, g.ResourceName, g.ResourceUnit })
                .Select(g =>
                {
                    // This lookup cannot miss, because the query kept only items whose plan id is
                    // a key of dic.
                    var plan = dic[g.Key.PlanId];
                    return new ProductionPlanResource
                    {
                        PlanId = g.Key.PlanId,
                        ResourceName = g.Key.ResourceName,
                        ResourceUnit = g.Key.ResourceUnit,
                        TaskQuantity = g.Sum(c => c.TaskQuantity),
                        TaskDescription = plan.TaskDescription,
                        StartDate = plan.StartDate,
                        DeadlineDate = plan.DeadlineDate
                    };
                }).ToList();
        }


        return ret;
    }
}
