/*
 * Checks whether any outgoing invoice item or measurement item has a budget belonging to the given
 * addition.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record IsAdditionInvoicedOrMeasured(Guid AdditionId) : IRequest<bool>;

public class IsAdditionInvoicedOrMeasuredHandler : IRequestHandler<IsAdditionInvoicedOrMeasured, bool>
{
    private readonly IApplicationDbContext _db;

    public IsAdditionInvoicedOrMeasuredHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<bool> Handle(IsAdditionInvoicedOrMeasured request, CancellationToken cancel)
    {
        // Invoices are checked first, and the measurement query runs only when no invoice item
        // matched. That means at most two round trips, and a match in either returns true.
        var result = await _db.OutgoingInvoiceItem.AnyAsync(c => c.Budget.AdditionId == request.AdditionId, cancel)
            .ConfigureAwait(false);

        if (!result)
            result = await _db.MeasurementItem.AnyAsync(c => c.Budget.AdditionId == request.AdditionId, cancel)
                .ConfigureAwait(false);

        return result;
    }
}
