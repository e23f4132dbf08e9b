/*
 * Builds a filter over the Standard table for one user and returns the matching standards ordered
 * by type, then revision. The base condition keeps installed or custom standards, and further
 * conditions are appended with And depending on the product market. Outside the Yme market, the
 * injected HasWorkCodeLicence handler is asked about the user, and its answer decides whether the
 * process-type condition is added.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;

using System.Linq.Expressions;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Standard.Query;

public record GetUserStandards(Guid UserId) : IRequest<List<Domain.Entities.Standard>>
{
}

public class GetUserStandardsHandler : IRequestHandler<GetUserStandards, List<Domain.Entities.Standard>>
{
    private IApplicationDbContext _db;
    private IRequestHandler<HasWorkCodeLicence, bool> _hasWorkCodeLicenceHandler;
    private IProduct _product;

    public GetUserStandardsHandler(IApplicationDbContext db, IRequestHandler<HasWorkCodeLicence, bool> hasWorkCodeLicenceHandler, IProduct product)
    {
        _db = db;
        _hasWorkCodeLicenceHandler = hasWorkCodeLicenceHandler;
        _product = product;
    }
    public async Task<List<Domain.Entities.Standard>> Handle(GetUserStandards request, CancellationToken cancel)
    {
        // Get the standards that the user is allowed to see
        Expression<Func<Domain.Entities.Standard, bool>> predicate = c => c.Installed || c.Type == Domain.Entities.Standard.Custom;
        // In the Yme market only Ama and custom types are allowed, and the licence query is never
        // sent.
        if (_product.Market == ProductMarket.Yme)
        {
            predicate = predicate.And(p => p.Type == Domain.Entities.Standard.Ama || p.Type == Domain.Entities.Standard.Custom);
        }
        else
        {
            predicate = predicate.And(p => p.Type != Domain.Entities.Standard.Ama);
            var hasWorkCodeLicence = await _hasWorkCodeLicenceHandler.Handle(new HasWorkCodeLicence(request.UserId), cancel).ConfigureAwait(false);
            
            if (!hasWorkCodeLicence)
            {
                // Without a licence, only types starting with "Prosess" or custom ones qualify.
                predicate = predicate.And(c => c.Type.StartsWith("Prosess") || c.Type == Domain.Entities.Standard.Custom);
            }
        }
        // The composed expression is passed to Where so the query provider can translate it.
        return await _db.Standard.Where(predicate).OrderBy(e => e.Type).ThenBy(e => e.Revision).ToListAsync(cancel)
                                 .ConfigureAwait(false);
    }
}
