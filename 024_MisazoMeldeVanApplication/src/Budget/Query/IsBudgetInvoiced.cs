/*
 * Answers whether a resource appears in any calculation that belongs to an invoiced budget.
 */
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record IsBudgetInvoiced(Guid ResourceId) : IRequest<bool>;

public class IsBudgetInvoicedHandler(IApplicationDbContext db) : IRequestHandler<IsBudgetInvoiced, bool>
{
    public Task<bool> Handle(IsBudgetInvoiced request, CancellationToken cancel)
    {
        // Filtering on c.Budget joins each calculation to its budget. A resource with no
        // calculations yields false.
        return db.Calculation.AnyAsync(c => c.ResourceId == request.ResourceId && c.Budget.IsInvoiced, cancel);
    }
}
