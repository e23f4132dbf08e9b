/*
 * Soft-deletes a subcontractor document by stamping the current user name and a second-truncated
 * timestamp first on its SubcontractorDocument link rows, then on the Document row itself, with
 * both updates passed to ExecuteInTransactionAsync.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class DeleteSubcontractorDocumentHandler(IApplicationDbContext db) : IRequestHandler<DeleteSubcontractorDocument>
{
    private IApplicationDbContext context = db;

    public Task Handle(DeleteSubcontractorDocument request, CancellationToken cancel) =>
        context.ExecuteInTransactionAsync(async () =>
        {
            // The DeletedAt IS NULL filter skips rows that are already deleted, so repeating the
            // request keeps their first stamp.
            await context.ExecuteSqlRawAsync("UPDATE [SubcontractorDocument] SET DeletedBy = @p0, DeletedAt = @p1 WHERE (DocumentId = @p2) AND (DeletedAt IS NULL)", context.GuardedAuditor!.UserName, DateTimeOffset.Now.TruncateToSeconds(), request.DocumentId).ConfigureAwait(false);
            await context.ExecuteSqlRawAsync("UPDATE [Document] SET DeletedBy = @p0, DeletedAt = @p1 WHERE (Id = @p2) AND (DeletedAt IS NULL)", context.GuardedAuditor!.UserName, DateTimeOffset.Now.TruncateToSeconds(), request.DocumentId).ConfigureAwait(false);
        });
}
