/*
 * Loads a budget's calculation rows from the database once per Budget instance. It marks each row
 * with whether it has tender relations and outgoing invoice sub-items. It then copies the budget's
 * quantity and two risk percentages onto every row and stores the list on the budget passed in the
 * request.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class LoadCalculationsHandler(IApplicationDbContext db) : IRequestHandler<LoadCalculations>
{
    private IApplicationDbContext _db = db;

    public async Task Handle(LoadCalculations request, CancellationToken cancel)
    {
        if (request.Budget.CalculationsLoaded)
            return;
        // Setting the flag up front makes later calls on the same Budget return without querying.
        request.Budget.CalculationsLoaded = true;

        // Computing Any() inside the projection lets the database evaluate the related-row checks,
        // so the related collections are not loaded.
        var query = _db.Calculation.Where(p => p.BudgetId == request.Budget.Id).Select(p =>
            new
            {
                Calculation = p,
                IsPriceRequest = p.TenderCalculationRelation.Any(),
                HasInvoiceSubItem = p.OutgoingInvoiceSubItem.Any()
            });

        var dataList = await query.ToListAsync(cancel).ConfigureAwait(false);

        foreach (var data in dataList)
        {
            data.Calculation.IsPriceRequest = data.IsPriceRequest;
            data.Calculation.HasInvoiceSubItem = data.HasInvoiceSubItem;
            // The two flags are set before AcceptChanges and the budget-derived values after it;
            // keep this order when adding assignments.
            data.Calculation.AcceptChanges();
            data.Calculation.BudgetQuantity = request.Budget.Quantity;
            data.Calculation.Risk1Percent = request.Budget.Risk1Percent;
            data.Calculation.Risk2Percent = request.Budget.Risk2Percent;
        }

        // Replaces any existing collection; a budget with no rows gets an empty list.
        request.Budget.Calculation = dataList.Select(p => p.Calculation).ToList();
    }
}
