/*
 * Builds the project board figures from a series of separate queries that each run to completion
 * before the next starts. Current budgets, outgoing invoices, time entries, approved and notified
 * additions, their invoices, a count of contract standards and the invoicing plan are loaded for
 * one project. They are then summed and grouped in memory into one ProjectBoardStatistics. The
 * addition-invoice query depends on the addition ids loaded just before it. RunningTotal turns
 * dated amounts into cumulative per-day chart data.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public partial class GetProjectBoardStatisticsHandler
{
    /// <summary>
    /// Amounts of the project's current budgets (no alternatives, no expired revisions), its
    /// outgoing invoices, registered hours and approved/notified additions, for the project board.
    /// </summary>
    public async Task<ProjectBoardStatistics> Handle(GetProjectBoardStatistics request, CancellationToken cancel)
    {
        var projectId = request.Project.Id;

        // Only the columns the sums need are loaded. AdditionStatus is None for posts outside any
        // addition, so the approved-addition filter below never picks them up.
        var budgets = await Db.Budget
            .Where(p => p.ProjectId == projectId && !p.IsAlternative && !p.ExpiredRevNr.HasValue)
            .Select(p => new { p.AdditionId, p.IsOptional, p.PostPrice, AdditionStatus = p.AdditionId.HasValue ? p.Addition.AdditionStatus : AdditionStatus.None })
            .ToListAsync(cancel).ConfigureAwait(false);

        var invoices = await Db.OutgoingInvoice
            .Where(p => p.ProjectId == projectId)
            .Select(p => new { p.InvoiceDate, p.PeriodAmount, p.DepositPeriodAmount })
            .ToListAsync(cancel).ConfigureAwait(false);

        var timework = await Db.Timework
            .Where(p => p.ProjectId == projectId)
            .Select(p => new { p.WorkerId, p.MachineId, p.AdditionId, p.CostGroupId, p.Quantity, p.TotalCost, p.WorktimeFrom, p.Created })
            .ToListAsync(cancel).ConfigureAwait(false);

        // Amount is summed in the database from the addition's current, non-alternative posts.
        // Optional posts are included here, unlike in AdditionPrice below.
        var additions = await Db.Addition
            .Where(p => p.ProjectId == projectId && (p.AdditionStatus == AdditionStatus.Approved || p.AdditionStatus == AdditionStatus.Notified))
            .Select(p => new
            {
                p.Id,
                p.Number,
                p.Name,
                p.AdditionStatus,
                p.Created,
                Amount = p.Budget.Where(b => !b.IsAlternative && !b.ExpiredRevNr.HasValue).Sum(b => b.PostPrice),
            })
            .ToListAsync(cancel).ConfigureAwait(false);

        var additionIds = additions.Select(p => p.Id).ToArray();
        // Finds the invoices that bill posts of those additions. Distinct collapses several items
        // of one invoice on the same addition into one row, so each invoice number is listed once
        // per addition.
        var additionInvoices = await Db.OutgoingInvoiceItem
            .Where(p => p.Budget.AdditionId.HasValue && additionIds.Contains(p.Budget.AdditionId.Value))
            .Select(p => new { AdditionId = p.Budget.AdditionId!.Value, p.OutgoingInvoice.InvoiceNr, p.OutgoingInvoice.SequenceNr })
            .Distinct()
            .ToListAsync(cancel).ConfigureAwait(false);

        // More than one contract standard among the project's regular additions.
        var standards = await Db.AdditionRegular
            .Where(p => p.ContractStandardId.HasValue && p.Addition.Any(a => a.ProjectId == projectId))
            .Select(p => p.ContractStandardId)
            .Distinct()
            .CountAsync(cancel).ConfigureAwait(false);

        var invoicingPlan = await Db.InvoicingPlan
            .Where(p => p.ProjectId == projectId)
            .OrderBy(p => p.SequenceNr)
            .ToListAsync(cancel).ConfigureAwait(false);

        // Local helper that reads the already loaded additionInvoices. For example, invoice B with
        // sequence 1 and invoice A with sequence 2 give the text "B, A" and MinSeqNr 1. An
        // addition with no invoices gets an empty text and a null MinSeqNr.
        ProjectBoardAddition ToBoardAddition(Guid id, string number, string name, decimal amount, DateTime date)
        {
            var rows = additionInvoices.Where(p => p.AdditionId == id).OrderBy(p => p.SequenceNr).ToList();
            return new ProjectBoardAddition
            {
                Number = number,
                Name = name,
                Amount = amount,
                Invoices = string.Join(", ", rows.Select(p => p.InvoiceNr)),
                MinSeqNr = rows.Count > 0 ? rows[0].SequenceNr : null,
                Date = date,
            };
        }

        // ContractPrice counts non-optional posts outside additions, AdditionPrice counts
        // non-optional posts of approved additions, and OptionalAmount counts every optional post.
        // HourStat keeps entries with a worker or a machine; a worker decides the resource type
        // when both are set. It groups them by budget-or-addition and resource type, ordered by
        // the enum values of Type and then ResourceType. Cost chart days fall back to the creation
        // date when an entry has no work start. Additions are sorted by number as text, so "10"
        // comes before "9".
        return new ProjectBoardStatistics
        {
            ContractPrice = budgets.Where(p => !p.AdditionId.HasValue && !p.IsOptional).Sum(p => p.PostPrice),
            AdditionPrice = budgets.Where(p => p.AdditionId.HasValue && !p.IsOptional && p.AdditionStatus == AdditionStatus.Approved).Sum(p => p.PostPrice),
            OptionalAmount = budgets.Where(p => p.IsOptional).Sum(p => p.PostPrice),
            InvoicedAmount = invoices.Sum(p => p.PeriodAmount),
            DepositAmount = invoices.Sum(p => p.DepositPeriodAmount),
            ShowAdditionsStandardWarning = standards > 1,
            HourStat = timework
                .Where(p => p.WorkerId.HasValue || p.MachineId.HasValue)
                .GroupBy(p => (ResourceType: p.WorkerId.HasValue ? ResourceType.Worker : ResourceType.Machine,
                    Type: p.AdditionId.HasValue ? SummaryTimeStatType.Addition : SummaryTimeStatType.Budget))
                .OrderBy(p => p.Key.Type).ThenBy(p => p.Key.ResourceType)
                .Select(p => new SummaryTimeStat { ResourceType = p.Key.ResourceType, Type = p.Key.Type, ResourceQuantity = p.Sum(w => w.Quantity) })
                .ToArray(),
            // Hours registered without a cost group (no production code).
            UnspecifiedQuantity = timework.Where(p => !p.CostGroupId.HasValue).Sum(p => p.Quantity),
            InvoicedChartData = RunningTotal(invoices.Select(p => (p.InvoiceDate.Date, p.PeriodAmount))),
            CostChartData = RunningTotal(timework.Select(p => ((p.WorktimeFrom ?? p.Created).Date, p.TotalCost))),
            InvoiceData = invoices.GroupBy(p => p.InvoiceDate.Date).ToDictionary(p => p.Key, p => p.Sum(w => w.PeriodAmount)),
            InvoicingPlan = invoicingPlan,
            ApprovedAdditions = additions.Where(p => p.AdditionStatus == AdditionStatus.Approved)
                .OrderBy(p => p.Number).Select(p => ToBoardAddition(p.Id, p.Number, p.Name, p.Amount, p.Created)).ToList(),
            NotifiedAdditions = additions.Where(p => p.AdditionStatus == AdditionStatus.Notified)
                .OrderBy(p => p.Number).Select(p => ToBoardAddition(p.Id, p.Number, p.Name, p.Amount, p.Created)).ToList(),
        };
    }

    /// <summary>
    /// Sums the amounts per day and accumulates them in date order.
    /// </summary>
    private static Dictionary<DateTime, decimal> RunningTotal(IEnumerable<(DateTime Date, decimal Amount)> rows)
    {
        var result = new Dictionary<DateTime, decimal>();
        decimal total = 0;
        // Amounts are grouped per day and the days sorted, so each day holds the total up to and
        // including itself. For example, 100 on day 1 and 50 and 20 on day 2 give day 1 = 100 and
        // day 2 = 170. Empty input gives an empty dictionary.
        foreach (var day in rows.GroupBy(p => p.Date).OrderBy(p => p.Key))
        {
            total += day.Sum(p => p.Amount);
            result[day.Key] = total;
        }
        return result;
    }
}
