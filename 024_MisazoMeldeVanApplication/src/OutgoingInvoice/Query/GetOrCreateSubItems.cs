using MediatR;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

/// <summary>
/// Returnerer alle underelementer (poster/ressurser/kalkyler) til en OutgoingInvoiceItem som en List.
/// </summary>
/// <param name="InvoiceItem">Den opprinnelige garantifakturaposten</param>
/// <param name="ProjectId">Prosjekt-ID. Brukes til å hente parameter FakturaKalkylert fra kontrakten.</param>
public record GetOrCreateSubItems([Required] OutgoingInvoiceItem InvoiceItem, Guid ProjectId) :
    IRequest<List<OutgoingInvoiceSubItem>>;

/// <summary>
/// Handler for <see cref="GetOrCreateSubItems"/>-query som returnerer resultatet i en <see cref="List{T}"/> av
/// <see cref="OutgoingInvoiceSubItem"/>.
/// </summary>
public class GetOrCreateSubItemsHandler : IRequestHandler<GetOrCreateSubItems, List<OutgoingInvoiceSubItem>>
{
    private IApplicationDbContext Db;
    private IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> GetOutgoingInvoiceCalculator;

    /// <summary>
    /// Konstruktør
    /// </summary>
    /// <param name="db">DbContext</param>
    /// <param name="getOutgoingInvoiceCalculator">Handler som returnerer kalkulatoren for utgående fakturaer</param>
    public GetOrCreateSubItemsHandler(IApplicationDbContext db, IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator)
    {
        Db = db;
        GetOutgoingInvoiceCalculator = getOutgoingInvoiceCalculator;
    }

    /// <inheritdoc />
    public async Task<List<OutgoingInvoiceSubItem>> Handle(GetOrCreateSubItems request, CancellationToken cancel)
    {
        var subitems = await Db.OutgoingInvoiceSubItem
            .Where(c => c.OutgoingInvoiceItemId == request.InvoiceItem.Id)
            .ToListAsync(cancel).ConfigureAwait(false);
        // Existing sub-lines win: once any are stored for the item, budget calculations are never
        // read again, so later budget changes do not reach this item.
        if (subitems.Count != 0)
            return subitems;

        // Ingen underelementer er funnet i databasen. Let frem alle Kalkyler på nytt.
        var calculations = await Db.Calculation
            .Where(c => c.BudgetId == request.InvoiceItem.BudgetId)
            .Include(c => c.Resource)
            .ToListAsync(cancel).ConfigureAwait(false);
        // With no calculations the empty list is returned and the calculator is never requested,
        // so nothing is created or rounded.
        if (calculations.Count == 0)
            return subitems;

        // Hente FormDecimals for å kunne runde av riktige.
        var calculator = await GetOutgoingInvoiceCalculator.Handle(new(request.ProjectId), cancel).ConfigureAwait(false);

        foreach (var calculation in calculations)
        {
            // Unit price is post price divided by quantity, with zero quantity giving zero instead
            // of a divide-by-zero; e.g. post price 1500 and quantity 12 gives 125.
            var item = new OutgoingInvoiceSubItem
            {
                CalculationId = calculation.Id,
                ResourceId = calculation.ResourceId,
                OutgoingInvoiceItemId = request.InvoiceItem.Id,
                OutgoingInvoiceItem = request.InvoiceItem,
                ResourceName = calculation.Resource?.Name,
                OriginalQuantity = calculation.ResourceQuantity,
                OriginalUnitPrice = calculation.ResourceQuantity == decimal.Zero ? decimal.Zero : calculation.PostPrice / calculation.ResourceQuantity,
                OriginalPostPrice = calculation.PostPrice,
                OriginalVatRate = calculation.VatRate,
                PeriodPercent = request.InvoiceItem.PeriodPercent,
            };

            // Runder av de nye verdiene.
            calculator.SubItemAdded(item);
            // Runs after the calculator has rounded the item, so the rounded values are the
            // accepted state rather than a pending change.
            item.AcceptChanges();

            // Items are only added to the returned list here; this handler never adds them to the
            // DbContext or saves them, so persisting is left to the caller.
            subitems.Add(item);
        }

        // Sub-lines follow the order the calculations were loaded in, since no ordering is applied
        // to that query.
        return subitems;
    }
}
