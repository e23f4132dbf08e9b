/*
 * Builds an OutgoingInvoiceCalculator for a project: the handler reads that project's default VAT
 * rate from the database and passes it to the calculator's constructor.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record GetOutgoingInvoiceCalculator(Guid ProjectId) : IRequest<OutgoingInvoiceCalculator>;

public class GetOutgoingInvoiceCalculatorHandler : IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator>
{
    private readonly IApplicationDbContext db;

    public GetOutgoingInvoiceCalculatorHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<OutgoingInvoiceCalculator> Handle(GetOutgoingInvoiceCalculator request, CancellationToken cancel)
    {
        // Only the DefaultVatRate column is fetched; SingleAsync throws when the project id
        // matches no row or several rows.
        var defaultVatRate = await db.Project.Where(c => c.Id == request.ProjectId).Select(c => c.DefaultVatRate)
            .SingleAsync(cancel).ConfigureAwait(false);
        return new OutgoingInvoiceCalculator(defaultVatRate);
    }
}
