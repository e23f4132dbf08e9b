/*
 * Calls stored procedure stp_json_processing for a project and optional addition within the
 * context's transaction wrapper.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

public record EliminateRevisions(Guid ProjectId, Guid? AdditionId) : IRequest;

public class EliminateRevisionsHandler : IRequestHandler<EliminateRevisions>
{
    private readonly IApplicationDbContext db;

    public EliminateRevisionsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task Handle(EliminateRevisions request, CancellationToken cancel) => this.db.ExecuteInTransactionAsync(async () =>
    {
        // @p0 binds to AdditionId and @p1 to ProjectId, so the array order must match.
        var retval = await this.db.ExecuteNativeSqlAsync(
            "stp_json_processing @p0,@p1",
            [request.AdditionId, request.ProjectId],
            ct: cancel).ConfigureAwait(false);

        // Any nonzero result counts as failure and is reported in the exception message.
        if (retval != 0)
        {
            throw new InvalidOperationException($"Stored procedure execution failed (returned {retval})");
        }
    });
}
