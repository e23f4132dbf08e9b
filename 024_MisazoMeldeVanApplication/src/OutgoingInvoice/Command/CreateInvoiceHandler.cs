/*
 * Creates the next outgoing invoice for a project, for either its main budget or a set of
 * additions, by copying each matching budget line into a new invoice item together with the
 * quantities and amounts billed on earlier invoices. Handle first checks that the latest earlier
 * invoice still balances. It then numbers the new invoice and loads budgets and per-budget
 * subtotals through two filters built side by side. The calculator fills the invoice and item
 * totals, and the earlier invoice or addition invoices are closed. All tracked changes are saved
 * in one transaction call before the budget lock and measurement-quantity update run, and the
 * result reports which related entities changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Shared;

// ReSharper disable PossibleInvalidOperationException

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Misazo.MeldeVan.Domain.Entities;

public class CreateInvoiceHandler : IRequestHandler<CreateInvoice, CreateInvoiceResult>
{
    private readonly IApplicationDbContext db;
    /// <summary>
    /// The three related handlers are called directly rather than through a mediator, so their work
    /// joins this handler's flow, the last two inside its transaction call.
    /// </summary>
    private readonly IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator;
    private readonly IRequestHandler<LockBudget, bool> lockBudget;
    private readonly IRequestHandler<UpdateMeasurementsQuantities> updateMeasurementsQuantities;

    public CreateInvoiceHandler(IApplicationDbContext db, 
        IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator, 
        IRequestHandler<LockBudget, bool> lockBudget,
        IRequestHandler<UpdateMeasurementsQuantities> updateMeasurementsQuantities)
    {
        this.db = db;
        this.getOutgoingInvoiceCalculator = getOutgoingInvoiceCalculator;
        this.lockBudget = lockBudget;
        this.updateMeasurementsQuantities = updateMeasurementsQuantities;
    }

    public async Task<CreateInvoiceResult> Handle(CreateInvoice request, CancellationToken cancel)
    {
        // Lookups of earlier invoices treat a Final request as Invoice, while the new record still
        // stores the requested type (see the initializer below).
        var type = request.InvoiceType == OutgoingInvoiceType.Final ? OutgoingInvoiceType.Invoice : request.InvoiceType;

        // find last entry 
        var lastEntry = await GetPreviousInvoiceAsync(request.ProjectId, type, request.AdditionIds).ConfigureAwait(false);
        // An earlier invoice whose stored PeriodAmount differs by more than 1 from the sum of its
        // items' PeriodPostPrice blocks creation. For example, 1000 against items summing to
        // 998.50 differs by 1.50, so a result with no invoice and all flags false is returned
        // before anything else is loaded or changed.
        if (lastEntry != null && Math.Abs(lastEntry.PeriodAmount - lastEntry.OutgoingInvoiceItem.Sum(c => c.PeriodPostPrice)) > 1)
        {
            return new CreateInvoiceResult(null, false, false, false);
        }

        var projectChanged = false;
        var budgetChanged = false;
        var additionChanged = false;

        var invoices = await db.OutgoingInvoice.Where(c => c.ProjectId == request.ProjectId && c.OutgoingInvoiceType == type).ToListAsync(cancel).ConfigureAwait(false);
        // Numbering continues per project and type: existing numbers 1, 2 and 3 give 4, and with
        // no invoices the first one gets 1.
        var sequenceNr = invoices.Count != 0 ? invoices.Max(p => p.SequenceNr) + 1 : 1;
        
        var project = await db.Project.Where(c => c.Id == request.ProjectId).Select(c => new { c.DepositPercent, c.MaxDepositPercent}).SingleAsync(cancel).ConfigureAwait(false);
        var calculator = await getOutgoingInvoiceCalculator.Handle(new GetOutgoingInvoiceCalculator(request.ProjectId), cancel).ConfigureAwait(false);

        // Two filters are built in parallel, one over budgets and one over invoice items through
        // their budget, so the budgets invoiced now and the earlier items summed for them cover
        // the same set. Both start from Budget.IsNotOptAltExpExpr and the project.
        var measurementsConstraint = PredicateBuilder.New<Budget>(Budget.IsNotOptAltExpExpr)
                                                     .And(c => c.ProjectId == request.ProjectId);
        var measurementsItemsConstraint = PredicateBuilder.New<OutgoingInvoiceItem>()
                                                          .And(c => c.Budget.ProjectId == request.ProjectId)
                                                          .And(c => c.Budget, Budget.IsNotOptAltExpExpr);

        // select measurements data
        List<Addition> additions = null;
        decimal periodAmount;
        // With addition ids, the invoice covers only budgets of those additions, and the previous
        // amount is the sum of every earlier item's PeriodPostPrice on them. Otherwise it covers
        // budgets with no addition, and the previous amount is the sum of PeriodAmount over the
        // project's invoices of this type.
        if (request.AdditionIds is {Length: > 0 })
        {
            additions = await db.Addition.Where(c => request.AdditionIds.Contains(c.Id)).ToListAsync(cancel).ConfigureAwait(false);
            periodAmount = await db.OutgoingInvoiceItem.Where(c => c.Budget.AdditionId != null && request.AdditionIds.Contains(c.Budget.AdditionId.Value)).Select(p => p.PeriodPostPrice).SumAsync(cancel).ConfigureAwait(false);

            measurementsConstraint = measurementsConstraint.And(c => c.AdditionId != null && request.AdditionIds.Contains(c.AdditionId.Value));
            measurementsItemsConstraint = measurementsItemsConstraint.And(c => c.Budget.AdditionId != null && request.AdditionIds.Contains(c.Budget.AdditionId.Value));
        }
        else
        {
            periodAmount = invoices.Sum(c => c.PeriodAmount);
            measurementsConstraint = measurementsConstraint.And(c => c.AdditionId == null);
            measurementsItemsConstraint = measurementsItemsConstraint.And(c => c.Budget.AdditionId == null); 
        }


        var budgets = await db.Budget.Where(measurementsConstraint).Select(p => new { Budget = p, DescriptionText = p.DescriptionText.Plain }).ToListAsync(cancel).ConfigureAwait(false);
        // The quantities and post prices of all earlier matching items are summed per budget id.
        // For example, two items with PeriodQuantity 3 and 5 give PreviousQuantity 8 for that
        // budget's new item.
        var previousSubtotals = (await db.OutgoingInvoiceItem.Where(measurementsItemsConstraint).GroupBy(c => c.BudgetId).Select(c => new { BudgetId = c.Key, PeriodQuantity = c.Sum(e => e.PeriodQuantity), PeriodPostPrice = c.Sum(e => e.PeriodPostPrice) }).ToListAsync(cancel).ConfigureAwait(false)).ToDictionary(c => c.BudgetId, c => c);
        
        var now = DateTime.Now;
        // Prepayment settings, general notes and, below, item notes carry over from the latest
        // earlier invoice, or take defaults when there is none. MeasurementsUntil is midnight on
        // the last day of the current month, for example day 30 in a 30-day month.
        // CustomerFromAddition is true only when a loaded addition has a non-blank invoice
        // address, and false when no additions were loaded.
        var invoice = new Domain.Entities.OutgoingInvoice
                          {
                              Id = Guid.CreateVersion7(),
                              ProjectId = request.ProjectId,
                              OutgoingInvoiceType = request.InvoiceType, 
                              InvoiceDate = now, 
                              SequenceNr = sequenceNr,
                              BudgetPostPrice = budgets.Sum(c => c.Budget.PostPrice),
                              DepositPercent = project.DepositPercent,
                              MaxDepositPercent = project.MaxDepositPercent,
                              PrepaymentAmount = lastEntry?.PrepaymentAmount ?? decimal.Zero,
                              PrepaymentPeriods = lastEntry?.PrepaymentPeriods ?? (sbyte)0,
                              GeneralNotes = lastEntry?.GeneralNotes,
                              PreviousAmount = periodAmount,
                              DepositPreviousAmount = invoices.Sum(c => c.DepositPeriodAmount),
                              MeasurementsUntil = new DateTime(now.Year, now.Month, DateTime.DaysInMonth(now.Year, now.Month)), 
                              CustomerFromAddition = additions?.Any(p => !string.IsNullOrWhiteSpace(p.InvoiceAddress)) == true
                          };

        // The invoice-level totals are computed before any item exists, from the new invoice and
        // the sum of PrepaymentPeriodAmount over earlier invoices of this type.
        calculator.InvoiceModified(invoice, invoices.Sum(p => p.PrepaymentPeriodAmount));

        foreach (var p in budgets)
        {
            var addition = additions?.FirstOrDefault(c => c.Id == p.Budget.AdditionId);
            var item = new OutgoingInvoiceItem
                           {
                               Id = Guid.CreateVersion7(),
                               OutgoingInvoiceId = invoice.Id,
                               OutgoingInvoice = invoice,
                               BudgetId = p.Budget.Id,
                               Budget = p.Budget,
                               PostNr = p.Budget.PostNr,
                               IsPrinted = true,
                               OriginalQuantity = p.Budget.Quantity,
                               OriginalVatRate = p.Budget.VatRate,
                               UnitName = p.Budget.UnitName,
                               OriginalUnitPrice = p.Budget.UnitPrice,
                               OriginalPostPrice = p.Budget.PostPrice,
                               BudgetDescription = p.DescriptionText ?? string.Empty,
                               AdditionInfo = addition?.Fullname,
                               Notes = lastEntry?.OutgoingInvoiceItem.FirstOrDefault(c => c.BudgetId == p.Budget.Id)?.Notes
                           };

            // A budget never invoiced before keeps the item's default previous quantity and price.
            if (previousSubtotals.TryGetValue(p.Budget.Id, out var subtotal))
            {
                item.PreviousQuantity = subtotal.PeriodQuantity ; 
                item.PreviousPostPrice = subtotal.PeriodPostPrice;
            }
            
            calculator.CalculateItemTotals(item);
                
            invoice.OutgoingInvoiceItem.Add(item);
            // A budget counts as invoiced when the calculator gives its item a non-zero
            // TotalQuantity; budgetChanged records whether any budget's IsInvoiced flag actually
            // changed.
            p.Budget.IsInvoiced = item.TotalQuantity != decimal.Zero;
            db.Track(p.Budget);
            budgetChanged |= item.Budget.IsModified(c=>c.IsInvoiced);
        }

        // close last invoice
        if (lastEntry == null)
        {
            // no previous invoice
        }
        else if (invoice.IsAddition)
        {
            // Earlier invoices are closed here only when the new invoice is an addition invoice
            // and addition ids were given. In that case every open invoice of the project with an
            // item in any of these additions is closed, not just the latest one.
            if (request.AdditionIds is { Length: > 0})
            {
                // close addition invoices
                var previousInvoices = await db.OutgoingInvoice.Where(p => p.ProjectId == request.ProjectId && !p.IsClosed && p.OutgoingInvoiceItem.Any(w=> w.Budget.AdditionId != null && request.AdditionIds.Contains(w.Budget.AdditionId.Value))).ToListAsync(cancel).ConfigureAwait(false);
                // AcceptChanges(false) precedes the status change, the same order used for
                // additions below, where IsModified is read afterwards.
                previousInvoices.AcceptChanges(false);
                previousInvoices.ForEach(p => p.IsClosed = true);
                db.Track(previousInvoices);
            }
        }
        else
        {
            // close other invoices 
            lastEntry.AcceptChanges(false);
            // For a main-budget invoice, only the latest earlier invoice of this type is closed.
            lastEntry.IsClosed = true;
            db.Track(lastEntry);
        }

        // The new invoice and its items are tracked after the closing steps, and nothing is
        // written until the transaction call below.
        db.Track(invoice);
        db.Track(invoice.OutgoingInvoiceItem);

        // close additions
        if (additions != null)
        {
            foreach(var aid in additions)
            {
                aid.AcceptChanges(false);
                aid.AdditionStatus = AdditionStatus.Completed;
                // additionChanged records whether setting Completed modified any of the loaded
                // additions.
                additionChanged |= aid.IsModified();
            }
            db.Track(additions);
        }

        // Saving comes first inside the transaction call, so the invoice and its items exist when
        // the budget lock and measurement-quantity update run. The lock runs only for Invoice and
        // Final requests, and its result becomes projectChanged.
        await db.ExecuteInTransactionAsync(async () => {
            // make sure invoice is accessible in update
            await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);

            // change project state when first invoice is added
            if (request.InvoiceType is OutgoingInvoiceType.Invoice or OutgoingInvoiceType.Final)
            {
                projectChanged = await this.lockBudget.Handle(new LockBudget(request.ProjectId), cancel).ConfigureAwait(false);
            }

            // update workorder budget quantities
            await this.updateMeasurementsQuantities.Handle(new UpdateMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice.MeasurementsUntil, invoice.ProjectId), cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        // The invoice is always set here, because the result without an invoice is returned only
        // by the balance check above.
        return new CreateInvoiceResult(invoice, projectChanged, budgetChanged, additionChanged);
    }

    /// <summary>
    /// Returns the earlier invoice with the highest SequenceNr for the project and type, with its
    /// items loaded, or null when there is none. When addition keys are given, only invoices with
    /// at least one item on a budget of one of those additions qualify.
    /// </summary>
    private Task<Domain.Entities.OutgoingInvoice> GetPreviousInvoiceAsync(Guid projectId, OutgoingInvoiceType type, Guid[] additionKeys)
    {
        var constraint = PredicateBuilder.New<Domain.Entities.OutgoingInvoice>(c => c.OutgoingInvoiceType == type && c.ProjectId == projectId);
        if (additionKeys is {Length: > 0})
        { 
            constraint = constraint.And(p => p.OutgoingInvoiceItem.Any(w=> w.Budget.AdditionId.HasValue && additionKeys.Contains(w.Budget.AdditionId.Value)));
        }
        return db.OutgoingInvoice.Where(constraint).Include(c => c.OutgoingInvoiceItem).OrderByDescending(c=>c.SequenceNr).FirstOrDefaultAsync();
    }
}
