/*
 * Defines a request to delete a tender document by id and its handler, which soft-deletes by
 * stamping user and second-truncated time on the TenderCallDocument link rows and then the
 * Document row, both within one ExecuteInTransactionAsync call.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record DeleteTenderDocument(Guid DocumentId) : IRequest;

public class DeleteTenderDocumentHandler(IApplicationDbContext db) : IRequestHandler<DeleteTenderDocument>
{
    private IApplicationDbContext context = db;

    public Task Handle(DeleteTenderDocument request, CancellationToken cancel) =>
        context.ExecuteInTransactionAsync(async () =>
        {
            // Only rows not yet deleted are stamped, so a repeated request leaves the original
            // stamp in place.
            await context.ExecuteSqlRawAsync("UPDATE [TenderCallDocument] SET DeletedBy = @p0, DeletedAt = @p1 WHERE (DocumentId = @p2) AND (DeletedAt IS NULL)", context.GuardedAuditor!.UserName, DateTimeOffset.Now.TruncateToSeconds(), request.DocumentId).ConfigureAwait(false);
            await context.ExecuteSqlRawAsync("UPDATE [Document] SET DeletedBy = @p0, DeletedAt = @p1 WHERE (Id = @p2) AND (DeletedAt IS NULL)", context.GuardedAuditor!.UserName, DateTimeOffset.Now.TruncateToSeconds(), request.DocumentId).ConfigureAwait(false);
        });
}
