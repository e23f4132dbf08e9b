/*
 * Uninstalls a standard by deleting its dependent rows with raw SQL and then soft-deleting the
 * standard record, with every step run through ExecuteInTransactionAsync as a single unit.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Diagnostics.CodeAnalysis;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.EntityTypeConfigurations;

namespace Misazo.MeldeVan.Application.Standard.Command;

/// <summary>
/// UninstallStandard request command
/// </summary>
/// <param name="StandardId"></param>
public record UninstallStandard(Guid StandardId) : IRequest;

/// <summary>
/// UninstallStandardHandler handler, handles <see cref="UninstallStandard"/>
/// </summary>
/// <param name="db"></param>
public class UninstallStandardHandler(IApplicationDbContext db) : IRequestHandler<UninstallStandard>
{
    public async Task Handle(UninstallStandard request, CancellationToken cancel)
    {
        var standardId = request.StandardId;
        // The bulk deletes below can touch every work code of a standard, so the command timeout
        // is raised to 600 seconds before they start.
        db.SetCommandTimeout(TimeSpan.FromSeconds(600));
        await db.ExecuteInTransactionAsync(async () =>
        {
            // Table and column names are interpolated into the SQL text, while {{0}} becomes a
            // literal {0} placeholder that ExecuteSqlRawAsync binds to standardId as a parameter.
            await db.ExecuteSqlRawAsync($"DELETE FROM {Tables.StandardFlow} WHERE {Column.StandardId}={{0}}", [standardId], cancel).ConfigureAwait(false);
            await db.ExecuteSqlRawAsync($"DELETE FROM {Tables.StandardFavourite} WHERE {Column.StandardId}={{0}}", [standardId], cancel).ConfigureAwait(false);
            // Documents are deleted before work codes because this subquery finds them through the
            // work code table; deleting work codes first would leave it matching nothing and the
            // documents behind.
            await db.ExecuteSqlRawAsync($"DELETE FROM {Tables.WorkCodeDocument} WHERE {Column.WorkCodeId} IN (SELECT {Column.Id} FROM {Tables.WorkCode} WHERE {Column.StandardId}={{0}})",
                                            [standardId], cancel).ConfigureAwait(false);
            await db.ExecuteSqlRawAsync($"DELETE FROM {Tables.WorkCode} WHERE {Column.StandardId}={{0}}",
                                            [standardId], cancel).ConfigureAwait(false);

            // The standard itself is soft-deleted rather than removed, and only after its child
            // rows are gone.
            await db.SoftDeleteAsync<Domain.Entities.Standard>(c => c.Id == standardId, cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
    }
}
