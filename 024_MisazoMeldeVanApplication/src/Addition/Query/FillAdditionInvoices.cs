/*
 * Loads invoice totals for a list of additions and writes them onto those same addition objects.
 * The handler reads the project id from the first addition and runs one grouped query over
 * outgoing invoice items of that project, giving one row per addition and invoice. Each addition
 * then receives its own rows, their summed amount, its budget post price on every row and a joined
 * list of invoice numbers. Nothing is saved; the caller's objects are changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record FillAdditionInvoices(List<Domain.Entities.Addition> Additions) : IRequest;

public class FillAdditionInvoicesHandler : IRequestHandler<FillAdditionInvoices>
{
    private readonly IApplicationDbContext _db;
    
    public FillAdditionInvoicesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task Handle(FillAdditionInvoices request, CancellationToken cancel)
    {
        // All additions are matched against invoices of the first addition's project only; an
        // empty list or a null ProjectId leaves every addition untouched.
        var projectId = request.Additions.FirstOrDefault()?.ProjectId;
        
        if (projectId == null)
            return;

        // Items are filtered through their Budget and grouped by addition plus invoice, so two
        // items of addition 5 on the same invoice, at 100 and 50, become one row with Invoiced
        // 150.
        var list = await _db.OutgoingInvoiceItem
                            .Where(c => c.Budget, Domain.Entities.Budget.IsNotOptAltExpExpr.And(e => e.ProjectId == projectId.Value && e.AdditionId != null))
                            .GroupBy(p => new
                            {
                                AdditionId = p.Budget.AdditionId,
                                SequenceNr = p.OutgoingInvoice.SequenceNr,
                                InvoiceDate = p.OutgoingInvoice.InvoiceDate,
                                InvoiceNr = p.OutgoingInvoice.InvoiceNr
                            })
                            .Select(p => new AdditionInvoice
                            {
                                InvoiceNr = p.Key.InvoiceNr,
                                SequenceNr = p.Key.SequenceNr,
                                InvoiceDate = p.Key.InvoiceDate,
                                AdditionId = p.Key.AdditionId!.Value,
                                Invoiced = p.Sum(s => s.PeriodPostPrice)
                            })
                            .ToListAsync(cancel)
                            .ConfigureAwait(false);

        foreach (var addition in request.Additions)
        {
            // An addition with no invoices gets an empty list, an Invoiced of 0 and an empty
            // InvoiceNrs string.
            addition.Invoices = list.FindAll(p => p.AdditionId == addition.Id);
            addition.Invoiced = addition.Invoices.Sum(p => p.Invoiced);

            addition.Invoices.ForEach(p => { p.PostPrice = addition.BudgetPostPrice; });

            // Blank invoice numbers are dropped and repeats are merged, so rows numbered "12",
            // "12" and "13" give "12, 13".
            addition.InvoiceNrs = string.Join(", ", addition.Invoices
                                                            .Select(p => p.InvoiceNr)
                                                            .Where(p => !string.IsNullOrEmpty(p))
                                                            .Distinct()
                                                    );
        }
    }
}
