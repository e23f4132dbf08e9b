using MediatR;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Returnerer kunden eller baseinformasjon for en rekke tilleggsarbeider
/// </summary>
/// <param name="AdditionIds">ID for tilleggsarbeidene</param>
public record GetCustomerByAdditions([Required] Guid[] AdditionIds) : IRequest<CustomerByAdditionsResult>;

/// <summary>
/// Handler for <see cref="GetCustomerByAdditions"/>-query som returnerer resultatet i en <see cref="CustomerByAdditionsResult"/>
/// </summary>
public class GetCustomerByAdditionsHandler : IRequestHandler<GetCustomerByAdditions, CustomerByAdditionsResult>
{
    private IApplicationDbContext Db;

    /// <summary>
    /// Konstruktør
    /// </summary>
    /// <param name="db">DbContext</param>
    public GetCustomerByAdditionsHandler(IApplicationDbContext db) =>
        Db = db;

    /// <inheritdoc />
    public async Task<CustomerByAdditionsResult> Handle(GetCustomerByAdditions request, CancellationToken cancel)
    {
        // Returned as is when no ids are given, so callers always get a result object, never null,
        // with both fields unset.
        var result = new CustomerByAdditionsResult();

        // Null or empty id array skips the query entirely instead of running a Contains over
        // nothing.
        if (request.AdditionIds is { Length: > 0 })
        {
            // Søk etter additions med enten kunde eller baseinfo utfylt. 
            var additions = await Db.Addition
                .Where(c =>
                    request.AdditionIds.Contains(c.Id) &&
                    (c.CustomerId.HasValue || !string.IsNullOrEmpty(c.InvoiceAddress)))
                .Select(p => new Addition
                {
                    CustomerId = p.CustomerId,
                    InvoiceAddress = p.InvoiceAddress
                })
                 .ToListAsync(cancel).ConfigureAwait(false);

            // Søk opp første kunde (hvis finnes)
            result.CustomerId = additions.Where(p => p.CustomerId != null).FirstOrDefault()?.CustomerId;
            // Søk opp første kundeadresse med nonNull (hvis finnes)
            result.CustomerName = additions.Where(p => !string.IsNullOrEmpty(p.InvoiceAddress)).FirstOrDefault()?.CustomerName;
        }

        return result;
    }
}
