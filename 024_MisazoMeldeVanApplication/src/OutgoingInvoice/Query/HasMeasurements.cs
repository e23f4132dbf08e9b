/*
 * Answers whether any measurement item refers to the given outgoing invoice, as a yes/no query run
 * against the database.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record HasMeasurements(Guid OutgoingInvoiceId) : IRequest<bool>;

public class HasMeasurementsHandler : IRequestHandler<HasMeasurements, bool>
{
    private IApplicationDbContext db;

    public HasMeasurementsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }


    public Task<bool> Handle(HasMeasurements request, CancellationToken cancel)
    {
        // An unknown or unused invoice id simply yields false.
        return db.MeasurementItem.AnyAsync(c => c.OutgoingInvoiceId == request.OutgoingInvoiceId, cancel);
    }
}
