/*
 * A MediatR query and its handler that load one revision's schema validation errors, which are
 * stored as serialized JSON, and turn them back into a string array.
 */
using JetBrains.Annotations;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Retrieve the validation errors from a revision's schema XML.
/// </summary>
public record GetRevisionXmlErrors(Guid RevisionId) : IRequest<string[]>;

[UsedImplicitly]
public class GetRevisionXmlErrorsHandler(IApplicationDbContext db, IJsonSerializer jsonSerializer)
    : IRequestHandler<GetRevisionXmlErrors, string[]>
{
    public async Task<string[]> Handle(GetRevisionXmlErrors request, CancellationToken cancel)
    {
        // Only the serialized errors column is fetched; the result is null when no revision has
        // that id.
        var serialized = await db.RevisionXml.Where(c => c.Id == request.RevisionId).Select(c => c.SchemaValidationErrors).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        var (success, features) = jsonSerializer.TryDeserialize<string[]>(serialized);
        // Whenever TryDeserialize reports failure, an empty array is returned, so callers cannot
        // tell unreadable stored data from a revision with no errors.
        return success ? features! : Array.Empty<string>();
    }
}
