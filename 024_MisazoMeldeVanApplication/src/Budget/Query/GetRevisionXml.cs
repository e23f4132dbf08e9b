/*
 * A MediatR query and its handler that read the stored XML bytes of a single revision from the
 * application database, looked up by revision id.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Retrieve a revision's XML
/// </summary>
public record GetRevisionXml(Guid RevisionId) : IRequest<byte[]>;

public class GetRevisionXmlHandler(IApplicationDbContext db) : IRequestHandler<GetRevisionXml, byte[]>
{
    public Task<byte[]> Handle(GetRevisionXml request, CancellationToken cancel)
    {
        // Only the Xml column is fetched; FirstOrDefaultAsync yields null when no row has that id,
        // so callers must handle a missing revision.
        return db.RevisionXml.Where(c => c.Id == request.RevisionId).Select(c => c.Xml).FirstOrDefaultAsync(cancel);
    }
}
