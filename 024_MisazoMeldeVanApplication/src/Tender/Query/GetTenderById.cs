/*
 * Loads one tender by id as a MediatR request. The handler builds the query step by step and
 * eager-loads the description text and the project only when the matching init flag is set.
 */
using Microsoft.EntityFrameworkCore;

using MediatR;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public record GetTenderById(
    Guid TenderId
) : IRequest<Domain.Entities.Tender>
{
    public bool IncludeDescriptionText { get; init; }
    public bool IncludeProject { get; init; }
}

public class GetTenderByIdHandler : IRequestHandler<GetTenderById, Domain.Entities.Tender>
{
    private IApplicationDbContext db;

    public GetTenderByIdHandler(IApplicationDbContext db) =>
        this.db = db;

    public Task<Domain.Entities.Tender> Handle(GetTenderById request, CancellationToken cancel)
    {
        var q = db.Tender
            .Where(c => c.Id == request.TenderId);

        if (request.IncludeDescriptionText)
            q = q.Include(c => c.DescriptionText);

        if (request.IncludeProject)
            q = q.Include(c => c.Project);

        // SingleAsync throws when no tender has the id, so callers get an exception and never
        // null.
        return q.SingleAsync(cancel);
    }
}
