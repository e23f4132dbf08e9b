/*
 * Builds the project statistics page by loading project rows through the inherited
 * GetProjectStatisticsItems, then adding to each one its tender companies, master/subproject
 * links, open addition count, cost figures, outgoing invoice totals, worked hours and incoming
 * invoice cost. Master projects then have those figures replaced by the sums of their subprojects,
 * and the list is sorted and paged. Chart series are built from every loaded project, not just the
 * page: cumulative monthly invoiced and cost amounts overall and per project, invoicing plans, and
 * hours grouped by resource kind and budget or addition. Per-project values must be complete
 * before the master roll-up reads them.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public partial class GetProjectStatisticsHandler(IApplicationDbContext db)
    : StatisticsBase(db), IRequestHandler<GetProjectStatistics, ProjectStatistics>
{
    /// <summary>
    /// Holds the same context instance that the primary constructor also hands to StatisticsBase.
    /// </summary>
    private readonly IApplicationDbContext db = db;

    /// <summary>
    /// Runs its database queries one after another on the one context and does all grouping,
    /// summing and joining of the results in memory with LINQ. Items holds only the requested page,
    /// while TotalCount and every chart dictionary cover all projects returned by
    /// GetProjectStatisticsItems.
    /// </summary>
    public async Task<ProjectStatistics> Handle(GetProjectStatistics request, CancellationToken cancel)
    {
        // Used only in the lookup of unspecified resources near the end, which limits which
        // resource types count toward UnspecifiedHours.
        var resourceTypes =
        new[]
        {
            ResourceType.Machine,
            ResourceType.TemporaryWorker,
            ResourceType.PermanentWorker,
            ResourceType.Contractor,
            ResourceType.Consignment
        };

        // Invoices of these types feed InvoiceCount, InvoicePrice and DepositAmount, and Addition
        // invoices are counted separately. Invoices of any other type fall into neither group but
        // still enter the monthly invoiced chart, which reads every outgoing invoice.
        var oiRegTypes = new[]
        {
            OutgoingInvoiceType.Advance,
            OutgoingInvoiceType.Period,
            OutgoingInvoiceType.Project,
            OutgoingInvoiceType.PartialDeliveryWithoutPrepayment
        };

        // Handed to GetAllVariations, and also forms the base of the list used to drop additions
        // from AdditionsCount.
        var skipAdditionStatuses = new[]
        {
            AdditionStatus.NotInScope, AdditionStatus.OK,      AdditionStatus.OKOptimistic,
            AdditionStatus.Optional,   AdditionStatus.Partial, AdditionStatus.PartialInvoice
        };

        // Adds Rejected to the skip list through a spread, so rejected additions are left out of
        // AdditionsCount as well.
        AdditionStatus[] countSkipAdditionStatuses =
        [
            ..skipAdditionStatuses, AdditionStatus.Rejected
        ];

        // The returned items are changed in place by the loops below, and the same objects end up
        // in the response.
        var projects   = await GetProjectStatisticsItems(request, cancel).ConfigureAwait(false);
        var projectIds = projects.Select(p => p.Id).ToArray();

        // Contains on the local id array lets Entity Framework send the id list to the database as
        // a filter, so only tenders of the loaded projects are read.
        var companyAmounts = await db.ProjectTender
                                     .Where(c => projectIds.Contains(c.ProjectId))
                                     .Select(c => new { c.ProjectId, c.CompanyName, c.Amount })
                                     .ToListAsync(cancel)
                                     .ConfigureAwait(false);

        // Builds one text per project. For example, tenders "A" 1200.5 and "B" 300 give "A
        // 1,200.50, B 300.00" under an en-US culture, because n2 follows the current culture.
        var companySums = companyAmounts.GroupBy(p => p.ProjectId)
                                        .ToDictionary(
                                             p => p.Key,
                                             p => string.Join(", ", p.Select(w => $"{w.CompanyName} {w.Amount:n2}")));

        // Reads every link row, not only those of the loaded projects. Distinct removes repeated
        // master/subproject pairs.
        var masters = await db.LinkedProject
                              .Select(p => new { p.MasterProjectId, p.SubprojectId })
                              .Distinct()
                              .ToListAsync(cancel)
                              .ConfigureAwait(false);

        // Loads only the fields needed to find leaf additions and to count them per project.
        var additions = await db.Addition
                                .Where(a => projectIds.Contains(a.ProjectId))
                                .Select(a => new { a.ProjectId, a.AdditionStatus, a.ParentId, a.Id })
                                .ToListAsync(cancel)
                                .ConfigureAwait(false);

        // Keeps only additions that no other loaded addition names as its parent, then drops the
        // skipped statuses. For example, if addition 1 is the parent of addition 2, only 2 can be
        // counted.
        additions = additions.Where(p => !additions.Exists(w => w.ParentId == p.Id))
                             .Where(p => !countSkipAdditionStatuses.Contains(p.AdditionStatus))
                             .ToList();

        // Projects the inherited cost query to the columns copied below. If a project has more
        // than one row, the lookup in the loop takes the first one.
        var projectCosts = await ProjectCosts(projectIds)
                                .Select(
                                     p => new
                                     {
                                         p.ProjectId,
                                         p.CalcMachineCost,
                                         p.CalcMachineHours,
                                         p.CalcMachineHoursCorrA,
                                         p.CalcMachineHoursCorrB,
                                         p.CalcWorkerCost,
                                         p.CalcWorkerHours,
                                         p.CalcWorkerHoursCorrA,
                                         p.CalcWorkerHoursCorrB,
                                         p.CorrectedPostCost,
                                         p.CorrectedPostPrice,
                                         p.PostCost,
                                         p.Risk1Amount,
                                         p.Risk2Amount,
                                         p.MarkupAmount,
                                         p.PostPrice,
                                         p.CorrectedCalcHoursCost,
                                         p.AdditionsCost,
                                         p.AdditionsPrice,
                                         p.AdditionsOrigPrice
                                     })
                                .ToListAsync(cancel)
                                .ConfigureAwait(false);

        // These rows are reused for the hour totals, the monthly cost chart, UnspecifiedHours,
        // TotalCost and HoursData, so the projection must keep every field those steps read.
        var allVars = await GetAllVariations(projectIds, skipAdditionStatuses)
                           .Select(
                                v => new
                                {
                                    v.ProjectId,
                                    v.IsMachine,
                                    v.Quantity,
                                    v.TotalCost,
                                    v.Date,
                                    v.IsAddition,
                                    v.ResId
                                })
                           .ToListAsync(cancel)
                           .ConfigureAwait(false);

        // Splits each project's rows by IsMachine. For example, a worker row of 8 hours costing
        // 400 and a machine row of 2 hours costing 300 give WorkerHours 8, MachineHours 2,
        // WorkerCost 400 and MachineCost 300.
        var hours = allVars.GroupBy(p => p.ProjectId)
                           .Select(
                                p => new
                                {
                                    ProjectId    = p.Key,
                                    WorkerHours  = p.Sum(w => !w.IsMachine ? w.Quantity : 0m),
                                    MachineHours = p.Sum(w => w.IsMachine ? w.Quantity : 0m),
                                    WorkerCost   = p.Sum(w => !w.IsMachine ? w.TotalCost : 0m),
                                    MachineCost  = p.Sum(w => w.IsMachine ? w.TotalCost : 0m)
                                })
                           .ToList();

        // Loads whole invoice entities because both the per-project totals and the monthly chart
        // read from them.
        var outgoingInvoices = await db.OutgoingInvoice
                                       .Where(o => projectIds.Contains(o.ProjectId))
                                       .ToListAsync(cancel)
                                       .ConfigureAwait(false);

        foreach (var project in projects)
        {
            // Projects without tenders get an empty string instead of null.
            project.CompanySum      = companySums.GetValueOrDefault(project.Id) ?? "";
            // A project counts as a master whenever any link row names it as master, including
            // links to subprojects outside the loaded set.
            project.IsMasterProject = masters.Exists(q => q.MasterProjectId == project.Id);
            // Takes the first link that names this project as a subproject, or null when none
            // does.
            project.MasterProjectId = masters.Find(q => q.SubprojectId == project.Id)?.MasterProjectId;
            // Counts the leaf, non-skipped additions kept above.
            project.AdditionsCount  = additions.Count(q => q.ProjectId == project.Id);

            var costs = projectCosts.Find(w => w.ProjectId == project.Id);

            // Without a cost row, these fields keep whatever values GetProjectStatisticsItems
            // produced.
            if (costs is not null)
            {
                project.CalcMachineCost        = costs.CalcMachineCost;
                project.CalcMachineHours       = costs.CalcMachineHours;
                project.CalcMachineHoursCorrA  = costs.CalcMachineHoursCorrA;
                project.CalcMachineHoursCorrB  = costs.CalcMachineHoursCorrB;
                project.CalcWorkerCost         = costs.CalcWorkerCost;
                project.CalcWorkerHours        = costs.CalcWorkerHours;
                project.CalcWorkerHoursCorrA   = costs.CalcWorkerHoursCorrA;
                project.CalcWorkerHoursCorrB   = costs.CalcWorkerHoursCorrB;
                project.CorrectedPostCost      = costs.CorrectedPostCost;
                project.CorrectedPostPrice     = costs.CorrectedPostPrice;
                project.PostCost               = costs.PostCost;
                project.Risk1Amount            = costs.Risk1Amount;
                project.Risk2Amount            = costs.Risk2Amount;
                project.MarkupAmount           = costs.MarkupAmount;
                project.PostPrice              = costs.PostPrice;
                project.CorrectedCalcHoursCost = costs.CorrectedCalcHoursCost;
                project.AdditionsCost          = costs.AdditionsCost;
                project.AdditionsPrice         = costs.AdditionsPrice;
                project.AdditionsOrigPrice     = costs.AdditionsOrigPrice;
            }

            var invoices = outgoingInvoices.Where(q => q.ProjectId == project.Id).ToList();

            // For example, an Advance invoice with PeriodAmount 1000 and DepositPeriodAmount 100
            // plus a Period invoice with 500 and 0 give count 2, price 1500 and deposit 100.
            project.InvoiceCount          = invoices.Count(w => oiRegTypes.Contains(w.OutgoingInvoiceType));
            project.InvoicePrice          = invoices.Where(w => oiRegTypes.Contains(w.OutgoingInvoiceType))
                                                    .Sum(w => w.PeriodAmount);
            project.DepositAmount         = invoices.Where(e => oiRegTypes.Contains(e.OutgoingInvoiceType))
                                                    .Sum(e => e.DepositPeriodAmount);
            // Addition invoices are kept apart from the regular ones above, so neither total
            // includes the other.
            project.AdditionsInvoiceCount = invoices.Count(w => w.OutgoingInvoiceType == OutgoingInvoiceType.Addition);
            project.AdditionsInvoicePrice = invoices.Where(w => w.OutgoingInvoiceType == OutgoingInvoiceType.Addition)
                                                    .Sum(w => w.PeriodAmount);

            var projectHours = hours.Find(q => q.ProjectId == project.Id);

            // Projects without variation rows keep their existing hour and cost values.
            if (projectHours is not null)
            {
                project.WorkerHours  = projectHours.WorkerHours;
                project.MachineHours = projectHours.MachineHours;
                project.WorkerCost   = projectHours.WorkerCost;
                project.MachineCost  = projectHours.MachineCost;
            }

            // Computed even when no hour row was found, so it then adds up whatever WorkerCost and
            // MachineCost already held.
            project.ProducedPostCost = project.WorkerCost + project.MachineCost;
        }

        // Grouped and summed in the database across all projects, with no filter on the loaded
        // ids.
        var invoicedAmounts =
            await db.IncomingInvoiceItem.GroupBy(w => w.ProjectId)
                    .Select(p => new
                    {
                        Key    = p.Key,
                        Amount = p.Sum(w => w.Amount)
                    })
                    .ToArrayAsync(cancel)
                    .ConfigureAwait(false);

        // Runs before the master roll-up loop, so a master's InvoiceCost is the sum of its
        // subprojects' totals.
        foreach (var ps in projects)
        {
            // A project with no incoming invoice items gets 0, since Sum over an empty sequence
            // returns 0.
            ps.InvoiceCost = invoicedAmounts.Where(p => p.Key == ps.Id).Sum(w => w.Amount);
        }

        // Replaces each master's figures with the sums over its loaded subprojects, so the
        // master's own values are discarded. A master whose subprojects are not in the list ends
        // up with zeros.
        foreach (var mp in projects.Where(p => p.IsMasterProject))
        {
            // Relies on the MasterProjectId values set in the first loop.
            var subprojects = projects.Where(p => p.MasterProjectId == mp.Id).ToList();

            mp.AdditionsCount         = subprojects.Sum(p => p.AdditionsCount);
            mp.CalcMachineCost        = subprojects.Sum(p => p.CalcMachineCost);
            mp.CalcMachineHours       = subprojects.Sum(p => p.CalcMachineHours);
            mp.CalcMachineHoursCorrA  = subprojects.Sum(p => p.CalcMachineHoursCorrA);
            mp.CalcMachineHoursCorrB  = subprojects.Sum(p => p.CalcMachineHoursCorrB);
            mp.CalcWorkerCost         = subprojects.Sum(p => p.CalcWorkerCost);
            mp.CalcWorkerHours        = subprojects.Sum(p => p.CalcWorkerHours);
            mp.CalcWorkerHoursCorrA   = subprojects.Sum(p => p.CalcWorkerHoursCorrA);
            mp.CalcWorkerHoursCorrB   = subprojects.Sum(p => p.CalcWorkerHoursCorrB);
            mp.CorrectedPostCost      = subprojects.Sum(p => p.CorrectedPostCost);
            mp.CorrectedPostPrice     = subprojects.Sum(p => p.CorrectedPostPrice);
            mp.PostCost               = subprojects.Sum(p => p.PostCost);
            mp.Risk1Amount            = subprojects.Sum(p => p.Risk1Amount);
            mp.Risk2Amount            = subprojects.Sum(p => p.Risk2Amount);
            mp.MarkupAmount           = subprojects.Sum(p => p.MarkupAmount);
            mp.PostPrice              = subprojects.Sum(p => p.PostPrice);
            mp.CorrectedCalcHoursCost = subprojects.Sum(p => p.CorrectedCalcHoursCost);
            mp.AdditionsCost          = subprojects.Sum(p => p.AdditionsCost);
            mp.AdditionsPrice         = subprojects.Sum(p => p.AdditionsPrice);
            mp.AdditionsOrigPrice     = subprojects.Sum(p => p.AdditionsOrigPrice);
            mp.InvoiceCount           = subprojects.Sum(p => p.InvoiceCount);
            mp.AdditionsInvoiceCount  = subprojects.Sum(p => p.AdditionsInvoiceCount);
            mp.InvoicePrice           = subprojects.Sum(p => p.InvoicePrice);
            mp.AdditionsInvoicePrice  = subprojects.Sum(p => p.AdditionsInvoicePrice);
            mp.DepositAmount          = subprojects.Sum(p => p.DepositAmount);
            mp.WorkerHours            = subprojects.Sum(p => p.WorkerHours);
            mp.MachineHours           = subprojects.Sum(p => p.MachineHours);
            mp.WorkerCost             = subprojects.Sum(p => p.WorkerCost);
            mp.MachineCost            = subprojects.Sum(p => p.MachineCost);
            mp.ProducedPostCost       = subprojects.Sum(p => p.ProducedPostCost);
            mp.InvoiceCost            = subprojects.Sum(p => p.InvoiceCost);
        }

        // False sorts before true, so ordinary projects come first, then by name. PageIndex is
        // 1-based: PageIndex 2 with PageSize 20 skips 20 items and takes the next 20.
        var pageProjectsStatistics = projects.OrderBy(p => p.IsMasterProject)
                                             .ThenBy(p => p.Name)
                                             .Skip((request.PageIndex - 1) * request.PageSize)
                                             .Take(request.PageSize)
                                             .ToList();

        // Nets each project's invoices per calendar month as PeriodAmount minus
        // DepositPeriodAmount, dated to the first of the month, and sorts the result by date for
        // the running totals below.
        var invoiceValues = outgoingInvoices
                           .GroupBy(p => new { p.ProjectId, p.InvoiceDate.Year, p.InvoiceDate.Month })
                           .Select(
                                p => new
                                {
                                    Amount    = p.Sum(w => w.PeriodAmount) - p.Sum(w => w.DepositPeriodAmount),
                                    Date      = new DateTime(p.Key.Year, p.Key.Month, 1),
                                    ProjectId = p.Key.ProjectId
                                })
                           .OrderBy(p => p.Date)
                           .ToList();

        // GroupBy keeps the date order within each group, so the counter yields a running total.
        // For example, January 100 and February 50 give January 100 and February 150. The counter
        // is declared inside the lambda, so it restarts for each project.
        var actualValueDic = invoiceValues
                            .GroupBy(p => p.ProjectId)
                            .ToDictionary(
                                 p => p.Key,
                                 p =>
                                 {
                                     var prevAmount = 0m;

                                     return p.ToDictionary(e => e.Date, e => prevAmount += e.Amount);
                                 });

        // A separate accumulator for the overall series. Groups appear in date order, so each
        // month holds the running total across all projects.
        var prevAmount = 0m;

        var actualValues = invoiceValues
                          .GroupBy(p => p.Date)
                          .ToDictionary(p => p.Key, p => prevAmount += p.Sum(w => w.Amount));

        // Skips rows without a date. The result holds each project's TotalCost per calendar month,
        // dated to the first of the month and sorted by date.
        var costValues = allVars
                        .Where(p => p.Date.HasValue)
                        .GroupBy(p => new { p.ProjectId, p.Date!.Value.Year, p.Date.Value.Month })
                        .Select(
                             p => new
                             {
                                 Amount    = p.Sum(w => w.TotalCost),
                                 ProjectId = p.Key.ProjectId,
                                 Month     = p.Key.Month,
                                 Year      = p.Key.Year
                             })
                        .ToList()
                        .GroupBy(p => new { p.ProjectId, p.Year, p.Month })
                        .Select(
                             p => new
                             {
                                 Amount    = p.Sum(w => w.Amount),
                                 Date      = new DateTime(p.Key.Year, p.Key.Month, 1),
                                 ProjectId = p.Key.ProjectId
                             })
                        .OrderBy(p => p.Date)
                        .ToList();

        // Same running-total pattern as the invoiced chart: one counter per project, accumulating
        // month by month in date order.
        var costValueDic = costValues
                          .GroupBy(p => p.ProjectId)
                          .ToDictionary(
                               p => p.Key,
                               p =>
                               {
                                   var accumulate = 0m;

                                   return p.ToDictionary(e => e.Date, e => accumulate += e.Amount);
                               });

        // Must be reset before reuse, or the cost running totals would start from the final
        // invoiced total.
        prevAmount = 0m;

        // Running total of cost across all projects per month, in the same form as the invoiced
        // values.
        var costTotals = costValues
                        .GroupBy(p => p.Date)
                        .ToDictionary(p => p.Key, p => prevAmount += p.Sum(w => w.Amount));

        var invoicingPlans = await db.InvoicingPlan
                                     .Where(ip => projectIds.Contains(ip.ProjectId))
                                     .ToListAsync(cancel)
                                     .ConfigureAwait(false);

        // Each project's plan entries are sorted by Period before they are returned as chart data.
        var plansByProject = invoicingPlans.GroupBy(ip => ip.ProjectId)
                                           .ToDictionary(g => g.Key, g => g.OrderBy(e => e.Period).ToList());

        // Sums AfterDepositTotalAmount of all projects per plan date. The amounts are not
        // accumulated, and groups appear in order of first occurrence rather than sorted by date.
        var plannedValues = plansByProject.SelectMany(p => p.Value)
                                          .GroupBy(p => p.Date)
                                          .Select(
                                               p => new InvoicingPlan
                                               {
                                                   Date                    = p.Key,
                                                   AfterDepositTotalAmount = p.Sum(w => w.AfterDepositTotalAmount)
                                               })
                                          .ToList();

        // Ids of resources marked Unspecified whose type is in the list at the top, checked
        // against each row's ResId below.
        IEnumerable<Guid> unspecifiedResKeys = await db.Resource
                                                       .Where(s => s.UnspecType == ResTypeUnspecType.Unspecified &&
                                                                   resourceTypes.Contains(s.ResourceType))
                                                       .Select(s => s.Id)
                                                       .ToListAsync(cancel)
                                                       .ConfigureAwait(false);

        // Only rows tied to a resource count toward the totals below, and ResId is non-null from
        // here on.
        var resExp = allVars.Where(p => p.ResId.HasValue).ToList();

        // exp, expium, wA and mA split these rows by the four combinations of IsMachine and
        // IsAddition, so together they cover every row and their sum equals the total Quantity.
        var exp = resExp
                 .Where(p => !p.IsMachine && !p.IsAddition)
                 .Sum(p => p.Quantity);

        var expium = resExp
                    .Where(p => p.IsMachine && !p.IsAddition)
                    .Sum(p => p.Quantity);

        var wA = resExp
                .Where(p => !p.IsMachine && p.IsAddition)
                .Sum(p => p.Quantity);

        var mA = resExp
                .Where(p => p.IsMachine && p.IsAddition)
                .Sum(p => p.Quantity);

        // Hours on unspecified resources across all loaded projects, returned as the overall
        // UnspecifiedHours.
        var resExpReal = resExp.Where(p => unspecifiedResKeys.Contains(p.ResId!.Value))
                               .Sum(p => p.Quantity);

        // Same filter per project, so each project's UnspecifiedHours is its share of the overall
        // figure.
        projects.ForEach(s => s.UnspecifiedHours = resExp.Where(p => p.ProjectId == s.Id && unspecifiedResKeys.Contains(p.ResId!.Value)).Sum(p => p.Quantity));

        // TotalCost is filled with the summed Quantity values from above. HoursData groups every
        // project's rows by machine or worker and by addition or budget, and sums Quantity for
        // each pair.
        return new ProjectStatistics
        {
            Items            = pageProjectsStatistics,
            TotalCount       = projects.Count,
            ActualValues     = actualValues,
            InvoicedChartData = actualValueDic,
            CostValues       = costTotals,
            CostChartData    = costValueDic,
            PlannedValues    = plannedValues,
            InvoicingPlanChartData = plansByProject,
            HoursData        = allVars.GroupBy(p => p.ProjectId).ToDictionary(p => p.Key, p => p
                .GroupBy(w => (ResourceType: w.IsMachine ? ResourceType.Vehicle : ResourceType.Worker, Type: w.IsAddition ? SummaryTimeStatType.Addition : SummaryTimeStatType.Budget))
                .Select(w => new SummaryTimeStat { ResourceType = w.Key.ResourceType, Type = w.Key.Type, TimeworkQuantity = w.Sum(q => q.Quantity) }).ToArray()),
            TotalCost        = exp + expium + wA + mA,
            UnspecifiedHours = resExpReal
        };
    }
}
