/*
 * Handles a DeleteBudgetRange request by soft-deleting the listed budgets and their dependent rows
 * inside one database transaction. Before the sync rows are removed, it reads each budget's
 * ProjectSyncInfo that has a request body. It resolves the connected project once per project id
 * and tracks a TrashedPost holding the project, contract and post ids. A single SaveChangesAsync
 * at the end persists the tracked TrashedPost rows. A null or empty id list does nothing.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Domain.Entities;

#nullable enable

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Delete project budget range
/// </summary>
public class DeleteBudgetRangeHandler : IRequestHandler<DeleteBudgetRange>
{
    private readonly IApplicationDbContext _db;
    private readonly IGeminiProjectResolver _geminiProjectResolver;

    /// <summary>
    /// DI
    /// </summary>
    public DeleteBudgetRangeHandler(IApplicationDbContext db, IGeminiProjectResolver geminiProjectResolver)
    {
        _db = db;
        _geminiProjectResolver = geminiProjectResolver;
    }

    /// <summary>
    /// Handle
    /// </summary>
    public Task Handle(DeleteBudgetRange request, CancellationToken cancel)
	{
		// For null BudgetIds the lifted comparison is false, so no transaction is opened.
		if(request.BudgetIds?.Length > 0)
		{
            // The array is held in a local so every lambda below captures the same ids.
            var budgetIds = request.BudgetIds;
            return _db.ExecuteInTransactionAsync(async () =>
            {
                // Calculations referenced by any outgoing invoice sub-item are kept; only
                // calculations with none are soft-deleted.
                await _db.SoftDeleteAsync<Calculation>(p => budgetIds.Contains(p.BudgetId) && !p.OutgoingInvoiceSubItem.Any(), cancel).ConfigureAwait(false);
                // Relations are matched through the calculation's BudgetId, so this filter does
                // not depend on whether that calculation was kept above.
                await _db.SoftDeleteAsync<TenderCalculationRelation>(p => budgetIds.Contains(p.Calculation.BudgetId), cancel).ConfigureAwait(false);
                await _db.SoftDeleteAsync<BudgetXml>(p => budgetIds.Contains(p.BudgetId), cancel).ConfigureAwait(false);
                await _db.SoftDeleteAsync<BudgetDescription>(p => budgetIds.Contains(p.BudgetId), cancel).ConfigureAwait(false);

                // Only sync rows with a non-null request body are collected, and they are read
                // before ProjectSyncInfo is soft-deleted below.
                var projectsSyncInfos = await _db.ProjectSyncInfo
                    .Where(c => c.BudgetId.HasValue && budgetIds.Contains(c.BudgetId.Value) && c.RequestBody != null)
                    .Select(c => new
                    {
                        ProjectId = c.ProjectId,
                        BudgetContractId = c.Project.GeminiConnectedContractId,
                        AdditionContractId = c.Addition.GeminiConnectedContractId,
                        PostId = c.BudgetId!.Value
                    })
                    .ToListAsync(cancel)
                    .ConfigureAwait(false);

                // Three sync rows for the same project give one ResolveAsync call.
                var cachedProjectsMap = new Dictionary<Guid, ConnectedProject>();

                foreach (var projectSyncInfo in projectsSyncInfos)
                {
                    if (!cachedProjectsMap.TryGetValue(projectSyncInfo.ProjectId, out var connectedProject))
                    {
                        connectedProject = await _geminiProjectResolver.ResolveAsync(projectSyncInfo.ProjectId, cancel).ConfigureAwait(false);
                        cachedProjectsMap[projectSyncInfo.ProjectId] = connectedProject;
                    }

                    // The addition's contract id is preferred over the project's; if both are
                    // null, InvalidOperationException is thrown out of the transaction delegate.
                    _db.Track(new TrashedPost
                    {
                        Id = Guid.CreateVersion7(),
                        GeminiConnectedProjectId = connectedProject.GeminiConnectedProjectId,
                        GeminiConnectedContractId = projectSyncInfo.AdditionContractId ?? projectSyncInfo.BudgetContractId ?? throw new InvalidOperationException(),
                        GeminiConnectedPostId = projectSyncInfo.PostId
                    });
                }

                await _db.SoftDeleteAsync<ProjectSyncInfo>(p => p.BudgetId.HasValue && budgetIds.Contains(p.BudgetId.Value), cancel).ConfigureAwait(false);
                await _db.SoftDeleteAsync<MeasurementItem>(p => budgetIds.Contains(p.BudgetId), cancel).ConfigureAwait(false);
                await _db.SoftDeleteAsync<Domain.Entities.Budget>(p => budgetIds.Contains(p.Id), cancel).ConfigureAwait(false);
                // One save writes the tracked TrashedPost rows.
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            });
		}
		return Task.CompletedTask;
	}
}
