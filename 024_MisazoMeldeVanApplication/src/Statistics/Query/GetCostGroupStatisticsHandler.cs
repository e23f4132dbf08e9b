/*
 * Builds the cost group statistics of one project as a list of rows, three per cost group: All,
 * Own and Sub. Handle loads the counted posts, their worker and machine calculation lines, booked
 * hours and incoming invoice items, each in its own awaited query on the shared context. It then
 * joins them in memory by cost group id. The private helpers return raw lists or tasks that Handle
 * awaits one at a time, so no two queries run on the context at once.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.EntityFramework.Extensions;

namespace Misazo.MeldeVan.Application.Statistics.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// MediatR handler for GetCostGroupStatistics; the database context passed in reaches the base
/// class and is read here through Db.
/// </summary>
public class GetCostGroupStatisticsHandler(IApplicationDbContext db) : StatisticsBase(db), IRequestHandler<GetCostGroupStatistics, List<StatCostGroup>>
{
    /// <summary>
    /// Each cost group id found in posts, hours or invoices yields exactly three rows (All, Own,
    /// Sub), so the result has three times as many rows as there are distinct ids, a null id
    /// included.
    /// </summary>
    public async Task<List<StatCostGroup>> Handle(GetCostGroupStatistics request, CancellationToken cancel)
    {
        // Item2 holds the per resource group calculation rows for the All and Own modes; they get
        // their names, produced cost and mode filter below.
        var sg = await GetCostGroupStatsAsync(request.ProjectId).ConfigureAwait(false);

        // Loads every resource group, not only this project's, so the lookup below can name any
        // calculation row.
        var resDic = (await Db.ResourceGroup
            .Select(p => new { p.Id, p.Name })
            .ToListAsync().ConfigureAwait(false))
            .ToDictionary(p => p.Id, p => p.Name);

        // The indexer needs every calculation row's resource group id to be in the dictionary; an
        // id not present throws instead of leaving the name empty.
        sg.Item2.ForEach(p => p.ResourceGroupName = resDic[p.ResourceGroupId]);

        // Contract posts and approved additions, counted and corrected as the project statistics
        // count them. A post with a tender is given to subcontractors (Sub), the others are the
        // company's own.
        var posts = await Db.Budget
            .Where(b => b.ProjectId == request.ProjectId && !b.IsOptional
                        && (b.AdditionId == null ? !b.IsAlternative : b.Addition.AdditionStatus == AdditionStatus.Approved))
            .Select(b => new
            {
                b.Id,
                b.CostGroupId,
                IsAddition = b.AdditionId != null,
                IsSub = b.TenderBudgetBudget.Any(),
                b.PostCost,
                b.PostPrice,
                CorrectedCost = b.Quantity > 0 ? b.PostCost * b.PrognosedQuantity / b.Quantity : b.PostCost,
                CorrectedPrice = b.Quantity > 0 ? b.PostPrice * b.PrognosedQuantity / b.Quantity : b.PostPrice,
                b.Quantity,
                b.PrognosedQuantity,
                // The post's hours figures are those of its worker and machine calculation lines.
                PostCostHours = b.Calculation.Where(c => c.Resource.ResourceType == ResourceType.Worker || c.Resource.ResourceType == ResourceType.Machine).Sum(c => c.PostCost),
                PostPriceHours = b.Calculation.Where(c => c.Resource.ResourceType == ResourceType.Worker || c.Resource.ResourceType == ResourceType.Machine).Sum(c => c.PostPrice)
            })
            .ToListAsync(cancel).ConfigureAwait(false);

        // Fetches only the display fields (post number, description, addition name and status) of
        // the counted posts; the figures are copied onto them from posts in the loop below.
        var budgets = await GetBudgetsAsync(posts.Select(p => p.Id).ToArray()).ConfigureAwait(false);
        // The rows were loaded for exactly the ids in posts, so each row finds its post.
        foreach (var row in budgets)
        {
            // The hour figures are corrected like the post's cost: hours cost 800, quantity 10 and
            // prognosed quantity 12 give 960.
            var post = posts.Find(p => p.Id == row.BudgetId);
            (row.PostCost, row.PostPrice, row.CorrectedCost, row.CorrectedPrice) = (post.PostCost, post.PostPrice, post.CorrectedCost, post.CorrectedPrice);
            (row.PostCostHours, row.PostPriceHours, row.CorrectedCostHours, row.CorrectedPriceHours) = (post.PostCostHours, post.PostPriceHours,
                Corrected(post.PostCostHours, post.Quantity, post.PrognosedQuantity), Corrected(post.PostPriceHours, post.Quantity, post.PrognosedQuantity));
        }

        // One item per year, ISO week, cost group and resource group, so a resource group row can
        // sum its hours across all weeks.
        var hours = await GetTimeworkStatsByCostGroupAsync(request.ProjectId).ConfigureAwait(false);
        // A resource-group row's produced cost is the hours booked in its cost group and resource group.
        sg.Item2.ForEach(p => p.CalcProducedCost = hours.Where(h => h.CostGroupId == p.CostGroupId && h.ResourceGroupId == p.ResourceGroupId).Sum(h => h.TotalCost));
        // Must run after the hours query has finished, since the same context serves both.
        var invoices = await GetIncomingInvoiceStatsByCostGroupAsync(request.ProjectId).ConfigureAwait(false);
        // The key is the cost group id and the value its code and description joined by a space;
        // used for the row description.
        var names = await Db.CostGroup
            .Select(p => new { p.Id, p.Code, p.Description })
            .ToDictionaryAsync(p => p.Id, p => p.Code + " " + p.Description, cancel).ConfigureAwait(false);

        // One row per cost group and mode. Hours are the company's own work, so Sub rows have none;
        // produced cost is the hours cost, as in the project statistics.
        return posts.Select(p => p.CostGroupId)
            .Concat(hours.Select(p => p.CostGroupId))
            .Concat(invoices.Select(p => p.CostGroupId))
            .Distinct()
            .SelectMany(key => new[] { StatisticShowMode.All, StatisticShowMode.Own, StatisticShowMode.Sub }.Select(mode =>
            {
                // own is true for All and Own, which both include the company's hours and
                // calculation rows; only Sub excludes them.
                var own = mode != StatisticShowMode.Sub;
                // For a post with a tender (IsSub true): All takes it; Own has own true, so it
                // needs IsSub == false and drops it; Sub has own false, so it needs IsSub == true
                // and takes it.
                var modePosts = posts.FindAll(p => p.CostGroupId == key && (mode == StatisticShowMode.All || p.IsSub == !own));
                // The hours tab lists one row per year and week, the resource groups' hours summed.
                var hourList = own ? hours.FindAll(p => p.CostGroupId == key).GroupBy(p => (p.Year, p.Week))
                    .Select(g => new StatTimework() { Year = g.Key.Year, Week = g.Key.Week, CostGroupId = key, WorkerHours = g.Sum(c => c.WorkerHours), WorkerCost = g.Sum(c => c.WorkerCost),
                        MachineHours = g.Sum(c => c.MachineHours), MachineCost = g.Sum(c => c.MachineCost) }).ToList() : [];
                // Invoices are split by their own Type, not by post, so an invoice is in Own or
                // Sub according to that field.
                var invoiceList = invoices.FindAll(p => p.CostGroupId == key && (mode == StatisticShowMode.All || p.Type == mode));

                // Original and corrected figures come from contract posts only, additions from
                // approved additions at their corrected value; a null key or an id missing from
                // names gives a null description.
                return new StatCostGroup
                {
                    CostGroupId = key,
                    Description = key is { } id ? names.GetValueOrDefault(id) : null,
                    Type = mode,
                    OriginalCost = modePosts.Where(p => !p.IsAddition).Sum(p => p.PostCost),
                    OriginalPrice = modePosts.Where(p => !p.IsAddition).Sum(p => p.PostPrice),
                    CorrectedCost = modePosts.Where(p => !p.IsAddition).Sum(p => p.CorrectedCost),
                    CorrectedPrice = modePosts.Where(p => !p.IsAddition).Sum(p => p.CorrectedPrice),
                    AdditionsCost = modePosts.Where(p => p.IsAddition).Sum(p => p.CorrectedCost),
                    AdditionsPrice = modePosts.Where(p => p.IsAddition).Sum(p => p.CorrectedPrice),
                    HoursCost = hourList.Sum(p => p.TotalCost),
                    ProducedCost = hourList.Sum(p => p.TotalCost),
                    InvoicesOwnCost = invoiceList.Where(p => p.Type == StatisticShowMode.Own).Sum(p => p.Amount),
                    InvoicesTenderCost = invoiceList.Where(p => p.Type == StatisticShowMode.Sub).Sum(p => p.Amount),
                    BudgetList = budgets.FindAll(b => modePosts.Exists(p => p.Id == b.BudgetId)),
                    CalcList = own ? sg.Item2.FindAll(p => p.CostGroupId == key && p.Type == mode) : [],
                    HourList = hourList,
                    InvoiceList = invoiceList
                };
            }))
            .ToList();
    }

    /// <summary>
    /// Returns per cost group hour totals marked Budget, and per cost group, resource group and
    /// mode calculation rows built from the same loaded lines.
    /// </summary>
    private async Task<(List<StatCostGroup>, List<StatCostGroupCalc>)> GetCostGroupStatsAsync(Guid projectId)
    {
#pragma warning disable CS0618 // Don't generate warning - entity proerty used in expression
        // Each worker and machine calculation line of a counted post (contract posts and approved
        // additions) yields one item carrying its post's cost group, its resource's group and its
        // calculated hour costs. The whole set is loaded into memory because it feeds both the
        // per cost group totals and the per resource group rows.
        var listCosts = await Db.Calculation
            .Where(c => c.Budget.ProjectId == projectId && !c.Budget.IsOptional
                        && (c.Budget.AdditionId == null ? !c.Budget.IsAlternative : c.Budget.Addition.AdditionStatus == AdditionStatus.Approved)
                        && (c.Resource.ResourceType == ResourceType.Worker || c.Resource.ResourceType == ResourceType.Machine))
            .Select(c => new
            {
                CostGroupId = c.Budget.CostGroupId,
                ResourceGroupId = c.Resource.ResourceGroupId,
                IsAddition = c.Budget.AdditionId != null,
                IsSub = c.Budget.TenderBudgetBudget.Any(),
                Mode = StatisticShowMode.All,
                c.ResourceQuantity,
                HoursCost = c.PostCost,
                c.PostPrice,
                c.Budget.Quantity,
                c.Budget.PrognosedQuantity
            }).ToListAsync().ConfigureAwait(false);

        // Lines whose post has no cost group end up together in one row with a null
        // CostGroupId.
        var list = listCosts
            .GroupBy(p => p.CostGroupId)
            .Select(p => new StatCostGroup()
            {
                CostGroupId = p.Key,
                HoursCost = p.Sum(w => w.HoursCost),
                Type = StatisticShowMode.Budget
            })
            .ToList();

        // One row per cost group and resource group for All, and one for Own from the lines of
        // posts without a tender: the contract's original and corrected figures, the approved
        // additions' corrected figures.
        var listCalc = listCosts.Concat(listCosts.Where(p => !p.IsSub).Select(p => p with { Mode = StatisticShowMode.Own }))
            .GroupBy(p => (p.CostGroupId, p.ResourceGroupId, p.Mode))
            .Select(p =>
            {
                // Contract lines feed the original, corrected and correction figures.
                var contract = p.Where(w => !w.IsAddition).ToList();
                // Approved addition lines count only at their corrected value, with no
                // original/correction split.
                var additions = p.Where(w => w.IsAddition).ToList();
                // Correction is corrected minus original: resource quantity 5 on a post with
                // quantity 10 and prognosed 12 gives corrected 6, so CalcCorrectionQuantity adds
                // 1; with quantity 0 the correction is 0.
                return new StatCostGroupCalc()
                {
                    CostGroupId = p.Key.CostGroupId,
                    ResourceGroupId = p.Key.ResourceGroupId,
                    CalcHoursCost = p.Sum(w => w.HoursCost),
                    CalcOriginalQuantity = contract.Sum(w => w.ResourceQuantity),
                    CalcCorrectionQuantity = contract.Sum(w => Corrected(w.ResourceQuantity, w.Quantity, w.PrognosedQuantity) - w.ResourceQuantity),
                    CalcAdditionsQuantity = additions.Sum(w => Corrected(w.ResourceQuantity, w.Quantity, w.PrognosedQuantity)),
                    CalcOriginalCost = contract.Sum(w => w.HoursCost),
                    CalcCorrectedCost = contract.Sum(w => Corrected(w.HoursCost, w.Quantity, w.PrognosedQuantity)),
                    CalcCorrectionCost = contract.Sum(w => Corrected(w.HoursCost, w.Quantity, w.PrognosedQuantity) - w.HoursCost),
                    CalcAdditionsCost = additions.Sum(w => Corrected(w.HoursCost, w.Quantity, w.PrognosedQuantity)),
                    CalcOriginalPrice = contract.Sum(w => w.PostPrice),
                    CalcCorrectedPrice = contract.Sum(w => Corrected(w.PostPrice, w.Quantity, w.PrognosedQuantity)),
                    CalcAdditionsPrice = additions.Sum(w => Corrected(w.PostPrice, w.Quantity, w.PrognosedQuantity)),
                    Type = p.Key.Mode
                };
            })
            .ToList();
#pragma warning restore CS0618 // Don't generate warning - entity proerty used in expression 
        // Lines of posts with a tender appear only in All rows, since only the others were copied
        // as Own.
        return (list, listCalc);
    }

    /// <summary>
    /// A post's figure scaled by its prognosed quantity, as the project statistics correct it
    /// (unchanged for a post without quantity).
    /// </summary>
    private static decimal Corrected(decimal value, decimal quantity, decimal prognosedQuantity) =>
        quantity > 0 ? value * prognosedQuantity / quantity : value;

    /// <summary>
    /// Get Budgets with described additions
    /// </summary>
    private async Task<List<StatCostGroupRow>> GetBudgetsAsync(Guid[] ids)
    {
        // Stays empty when no ids are given, so the caller gets an empty list without a query
        // being sent.
        var blist = new List<StatCostGroupRow>();

        // Skipping the query on an empty array avoids a round trip that could only return nothing.
        if (ids != null && ids.Length > 0)
        {
            (await Db.Budget
                .Where(p => ids.Contains(p.Id))
                .Select(p => new
                {
                    Id = p.Id,
                    CostGroupId = p.CostGroupId,
                    PostNr = p.PostNr,
                    IsAddition = p.AdditionId.HasValue,
                    Description = p.Description == null ? p.Addition.DescriptionText.Plain : p.DescriptionText.Plain,
                    SequenceNr = p.AdditionId == null ? 0 : p.Addition.SequenceNr,
                    Number = p.AdditionId == null ? null : p.Addition.Number,
                    AdditionType = p.AdditionId == null ? 0 : p.Addition.AdditionType,
                    AdditionStatus = p.AdditionId == null ? 0 : p.Addition.AdditionStatus,
                    AdditionName = p.AdditionId == null ? null : p.Addition.Name,
                })
                .ToListAsync().ConfigureAwait(false))
                .ForEach(p => blist.Add(new()
                {
                    BudgetId = p.Id,
                    Type = StatisticShowMode.Budget,
                    CostGroupId = p.CostGroupId,
                    Postnr = p.PostNr,
                    IsAddition = p.IsAddition,
                    Description = p.Description,
                    SequenceNr = p.SequenceNr,
                    AdditionFullname = p.IsAddition
                            ? new Addition()
                            {
                                Name = p.AdditionName,
                                AdditionType = (AdditionType)(byte)p.AdditionType,
                                Number = p.Number
                            }.Fullname : null,
                    AdditionStatusName = p.IsAddition
                            ? ((AdditionStatus)(byte)p.AdditionStatus).GetName() : null
                }));
        }

        // Rows come back in database order, not in the order of ids.
        return blist;
    }

    /// <summary>
    /// Create valid data list from incoming invoice
    /// </summary>
    private Task<List<StatIncomingInvoice>> GetIncomingInvoiceStatsByCostGroupAsync(Guid projectId)
    {
        // Groups items by invoice number, date, supplier, tender and cost group, so one invoice
        // spread over several cost groups gives one row per cost group, each with its own summed
        // Amount.
        var il = Db.IncomingInvoiceItem
            .Where(p => p.ProjectId == projectId)
            .GroupBy(p => new
            {
                InvoiceNr = p.IncomingInvoice.InvoiceNr,
                InvoiceDate = p.IncomingInvoice.InvoiceDate,
                CustomerId = p.IncomingInvoice.CustomerId,
                TenderId = p.TenderId,
                CustomerName = p.IncomingInvoice.Customer.Name,
                CostGroupId = p.CostGroupId
            })
            .Select(p => new StatIncomingInvoice()
            {
                CustomerName = p.Key.CustomerName,
                CostGroupId = p.Key.CostGroupId,
                CustomerId = p.Key.CustomerId,
                InvoiceDate = p.Key.InvoiceDate,
                InvoiceNr = p.Key.InvoiceNr,
                TenderId = p.Key.TenderId,
                Amount = p.Sum(w => w.Amount),
            })
            .ToListAsync();

        // The task is returned unawaited; the caller awaits it before its next query on the same
        // context.
        return il;
    }

    /// <summary>
    /// Create timework list by cost group and resource group (of the worker, else the machine)
    /// </summary>
    private Task<List<StatTimework>> GetTimeworkStatsByCostGroupAsync(Guid projectId)
    {
#pragma warning disable CS0618 // Don't generate warning - entity proerty used in expression 
        // Groups bookings by year and ISO week of their start, cost group and the resource group
        // of the worker, or of the machine when no worker is set; bookings without a start fall
        // into year 0, week 0.
        var tl = Db.Timework
            .Where(p => p.ProjectId == projectId)
            .GroupBy(p => new
            {
                Year = p.WorktimeFrom != null ? p.WorktimeFrom.Value.Year : 0,
                Week = p.WorktimeFrom != null ? DbFunctionExtensions.DatePart("ISO_WEEK", p.WorktimeFrom) : 0,
                CostGroupId = p.CostGroupId,
                ResourceGroupId = p.WorkerId != null ? (Guid?)p.Worker.Resource.ResourceGroupId : (Guid?)p.Machine.Resource.ResourceGroupId
            })
            .Select(p => new StatTimework()
            {
                Year = p.Key.Year,
                Week = p.Key.Week,
                CostGroupId = p.Key.CostGroupId,
                ResourceGroupId = p.Key.ResourceGroupId,
                WorkerHours = p.Sum(c => c.WorkerId != null ? c.Quantity : 0),
                WorkerCost = p.Sum(c => c.WorkerId != null ? c.TotalCost : 0),
                MachineHours = p.Sum(c => c.MachineId != null ? c.Quantity : 0),
                MachineCost = p.Sum(c => c.MachineId != null ? c.TotalCost : 0)
            })
            .ToListAsync();
#pragma warning restore CS0618 // Don't generate warning - entity proerty used in expression 
        // Returned as a running task; Handle awaits it before starting the invoice query, because
        // the context runs one operation at a time.
        return tl;
    }
}
