/*
 * Decides whether an invoice has the highest SequenceNr in its group within the project. Addition
 * invoices are compared only with addition invoices that share at least one AdditionId through
 * their items' budgets. Every other type is compared with all non-addition invoices of the
 * project.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record IsLastInvoice(Domain.Entities.OutgoingInvoice Invoice) : IRequest<bool>;

public class IsLastInvoiceHandler(IApplicationDbContext db) : IRequestHandler<IsLastInvoice, bool>
{
    public async Task<bool> Handle(IsLastInvoice request, CancellationToken cancel)
    {
        if (request.Invoice.OutgoingInvoiceType == OutgoingInvoiceType.Addition)
        {
            // These are the distinct AdditionIds of this invoice's item budgets, which define the
            // related addition invoices.
            var additionIds = await db.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == request.Invoice.Id)
                .Select(c => c.Budget.AdditionId).Distinct().ToListAsync(cancel).ConfigureAwait(false);

            return await db.OutgoingInvoice.OrderByDescending(c => c.SequenceNr)
                .Where(c => c.ProjectId == request.Invoice.ProjectId &&
                            c.OutgoingInvoiceType == OutgoingInvoiceType.Addition &&
                            c.OutgoingInvoiceItem.Any(e => additionIds.Contains(e.Budget.AdditionId)))
                .Select(c => c.Id).FirstAsync(cancel).ConfigureAwait(false) == request.Invoice.Id;
        }

        // FirstAsync throws when nothing matches, for example for an invoice not yet stored.
        return await db.OutgoingInvoice.OrderByDescending(c => c.SequenceNr)
            .Where(c => c.ProjectId == request.Invoice.ProjectId
                        && c.OutgoingInvoiceType != OutgoingInvoiceType.Addition)
            .Select(c => c.Id).FirstAsync(cancel).ConfigureAwait(false) == request.Invoice.Id;
    }
}
