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

public class GetCostGroupStatisticsHandler(IApplicationDbContext db) : StatisticsBase(db), IRequestHandler<GetCostGroupStatistics, List<StatCostGroup>>
{
    public async Task<List<StatCostGroup>> Handle(GetCostGroupStatistics request, CancellationToken cancel)
    {
        var sg = await GetCostGroupStatsAsync(request.ProjectId).ConfigureAwait(false);

        var resDic = (await Db.ResourceGroup
            .Select(p => new { p.Id, p.Name })
            .ToListAsync().ConfigureAwait(false))
            .ToDictionary(p => p.Id, p => p.Name);

        // The indexer throws KeyNotFoundException if a resource references a resource group id
        // missing from ResourceGroup.
        sg.Item2.ForEach(p => p.ResourceGroupName = resDic[p.ResourceGroupId]);

        var model = sg.Item1.Concat<StatCostGroup>(sg.Item2);

        // Budget rows are ordered by cost group id, calculated rows by resource group id, so both
        // kinds interleave in one sequence. Rows without SequenceNr sort after all numbered rows
        // within the same key.
        return model
            .OrderBy(p => p.CostGroupId != null ? p.CostGroupId : p.ResourceGroupId)
            .ThenBy(p => p.SequenceNr != null ? p.SequenceNr : int.MaxValue)
            .ToList();
    }

    private async Task<(List<StatCostGroup>, List<StatCostGroupCalc>)> GetCostGroupStatsAsync(Guid projectId)
    {
#pragma warning disable CS0618 // Don't generate warning - entity proerty used in expression
        // Each resource yields one item carrying its budget's cost group, its resource group and
        // its calculated hour costs. The whole set is loaded into memory because it feeds both the
        // per cost group totals and the per resource group rows.
        var listCosts = await Db.Resource
            .Where(p => p.ProjectId == projectId)
            .Select(p => new
            {
                CostGroupId = p.Budget.CostGroupId,
                ResourceGroupId = p.ResourceGroupId,
                HoursCost = p.CalcHoursCosts
            }).ToListAsync().ConfigureAwait(false);

        // Resources whose budget has no cost group end up together in one row with a null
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

        // Every resource with a resource group gives its own row; rows are not summed per resource
        // group here.
        var listCalc = listCosts
            //Include cost group only when exists cost group for this reosurce group
            .Where(p => p.ResourceGroupId != null)
            .Select(p => new StatCostGroupCalc()
            {
                CostGroupId = p.CostGroupId,
                ResourceGroupId = p.ResourceGroupId,
                CalcHoursCost = p.HoursCost,
                Type = StatisticShowMode.Budget
            })
            .ToList();
#pragma warning restore CS0618 // Don't generate warning - entity proerty used in expression 
        return (list, listCalc);
    }

    /// <summary>
    /// Get Budgets with described additions
    /// </summary>
    private async Task<List<StatCostGroupRow>> GetBudgetsAsync(Guid[] ids)
    {
        var blist = new List<StatCostGroupRow>();

        // Null or empty ids give an empty list without querying the database.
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

        return blist;
    }

    /// <summary>
    /// Create valid data list from incoming invoice
    /// </summary>
    private Task<List<StatIncomingInvoice>> GetIncomingInvoiceStatsByCostGroupAsync(Guid projectId)
    {
        // One row per invoice number, date, supplier, tender and cost group, with the item amounts
        // summed, so one invoice split over several cost groups gives several rows.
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

        return il;
    }

    /// <summary>
    /// Create timework list by cost group
    /// </summary>
    private Task<List<StatTimework>> GetTimeworkStatsByCostGroupAsync(Guid projectId)
    {
#pragma warning disable CS0618 // Don't generate warning - entity proerty used in expression 
        // Rows are grouped by calendar year of WorktimeFrom with its ISO week, so dates near New
        // Year can pair a year with week 52, 53 or 1 of the neighbouring ISO year. Rows without
        // WorktimeFrom fall into year 0, week 0.
        var tl = Db.Timework
            .Where(p => p.ProjectId == projectId)
            .GroupBy(p => new
            {
                Year = p.WorktimeFrom != null ? p.WorktimeFrom.Value.Year : 0,
                Week = p.WorktimeFrom != null ? DbFunctionExtensions.DatePart("ISO_WEEK", p.WorktimeFrom) : 0,
                CostGroupId = p.CostGroupId
            })
            .Select(p => new StatTimework()
            {
                Year = p.Key.Year,
                Week = p.Key.Week,
                CostGroupId = p.Key.CostGroupId,
                WorkerHours = p.Sum(c => c.WorkerId != null ? c.Quantity : 0),
                WorkerCost = p.Sum(c => c.WorkerId != null ? c.TotalCost : 0),
                MachineHours = p.Sum(c => c.MachineId != null ? c.Quantity : 0),
                MachineCost = p.Sum(c => c.MachineId != null ? c.TotalCost : 0)
            })
            .ToListAsync();
#pragma warning restore CS0618 // Don't generate warning - entity proerty used in expression 
        return tl;
    }
}
