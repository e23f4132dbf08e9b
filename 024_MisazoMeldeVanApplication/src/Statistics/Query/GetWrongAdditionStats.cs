/*
 * Lists a project's additions in selected statuses together with the budget rows, invoice rows and
 * measurement rows tied to them. Each source is loaded once into memory with ToListAsync. Each
 * addition then collects its matching rows by id into a WrongAddition. The project name is fetched
 * separately and is null when no project matches.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Dodaci koji imaju status za posebnu eksternu obradu
/// </summary>
public record GetWrongAdditionStats(Guid ProjectId) : IRequest<List<WrongAddition>>;

public class GetWrongAdditionStatsHandler : IRequestHandler<GetWrongAdditionStats, List<WrongAddition>>
{
    IApplicationDbContext db;
    
    public GetWrongAdditionStatsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<WrongAddition>> Handle(GetWrongAdditionStats request, CancellationToken cancel)
    {
        var res = new List<WrongAddition>();

        var projectName = await db.Project
            .Where(p => p.Id == request.ProjectId)
            .Select(p => p.Name)
            .FirstOrDefaultAsync()
            .ConfigureAwait(false);
        
        // Only additions in one of these six statuses are reported. All other additions and their
        // rows are ignored.
        AdditionStatus[] statuses = [
            AdditionStatus.MarkedForDeletionByWorkManager,
            AdditionStatus.MarkedForDeletionByAreaManager,
            AdditionStatus.MarkedForDetailedCalculation,
            AdditionStatus.MarkedForProcessing,
            AdditionStatus.BudgetCreated,
            AdditionStatus.Canceled
        ];
        
        var adds = await db.Addition
            .Where(p => p.ProjectId == request.ProjectId && statuses.Contains(p.AdditionStatus))
            .ToListAsync()
            .ConfigureAwait(false);

        // Budgets and measurements are gathered for every selected addition.
        var keys = adds.Select(p => p.Id).ToArray();

        // Invoice rows are gathered only for additions in these two statuses, so additions in the
        // other four statuses get no invoice rows.
        var keys2 = adds
            .Where(p => p.AdditionStatus is AdditionStatus.BudgetCreated or AdditionStatus.Canceled)
            .Select(p => p.Id)
            .ToArray();

        // A null AdditionId matches no addition key, so invoice items without an addition are
        // dropped.
        var invoiceItems = await db.OutgoingInvoiceItem
            .Where(p => keys2.Contains(p.AdditionId.Value) && p.OutgoingInvoice.OutgoingInvoiceStatus == OutgoingInvoiceStatus.NotApproved)
            .Select(p => new WrongAdditionRow
            {
                AdditionId = p.AdditionId.Value,
                Quantity = p.PeriodQuantity,
                Type = 2,
                Name = p.OutgoingInvoice.IsAnnouncement ? "Announcement" : "Invoice"
            }).ToListAsync().ConfigureAwait(false);

        // The Type value marks each row's source. Budget rows use 1, invoice items use 2 and
        // measurement items use 0, and only measurement rows set Date.
        var budgets = await db.Budget
            .Where(p => keys.Contains(p.AdditionId.Value))
            .Select(p => new WrongAdditionRow
            {
                AdditionId = p.AdditionId.Value,
                Quantity = p.Quantity,
                Type = 1,
                Name = p.PostNr
            }).ToListAsync().ConfigureAwait(false);

        // Measurements link to an addition only through their budget, so a measurement whose
        // budget has no addition is excluded.
        var productions = await db.MeasurementItem
            .Where(p => keys.Contains(p.Budget.AdditionId.Value))
            .Select(p => new WrongAdditionRow
            {
                AdditionId = p.Budget.AdditionId.Value,
                Quantity = p.Quantity,
                Date= p.Date,
                Type = 0,
                Name = p.Notes
            }).ToListAsync().ConfigureAwait(false);

        // No ordering is applied, so the result follows the order in which the database returned
        // the additions. Each row list is scanned once per addition.
        foreach (var a in adds)
        {
            var an = new WrongAddition()
            {
                ProjectName = projectName,
                Nr = a.Number,
                ApprovedAmount = a.ApprovedAmount,
                Date = a.Created,
                Status = a.AdditionStatus,
                ItemCount = a.ItemCount,
                Items = [],
                AdditionName = a.Name,
                Productions = [],
                Project = a
            };

            // Budget rows are added to Items before invoice rows, so within Items the budget lines
            // always precede invoice lines.
            foreach (var b in budgets.Where(p => p.AdditionId == a.Id))
            {
                an.Items.Add(b);
            }

            foreach (var p in productions.Where(p => p.AdditionId == a.Id))
            {
                an.Productions.Add(p);
            }

            foreach (var i in invoiceItems.Where(p => p.AdditionId == a.Id))
            {
                an.Items.Add(i);
            }

            res.Add(an);
        }

        return res;
    }
}
