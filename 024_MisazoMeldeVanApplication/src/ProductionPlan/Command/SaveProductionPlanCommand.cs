/*
 * Saves a production plan, normalizing its task description and numbering a new plan after the
 * highest sequence number in its project.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Command;

/// <summary>
/// Set production plan
/// </summary>
/// <param name="Plan">Plan</param>
public record SaveProductionPlan(Domain.Entities.ProductionPlan Plan) : IRequest;

/// <summary>
/// Handles request for <see cref="SaveProductionPlan"/> 
/// </summary>
public class SaveProductionPlanHandler(IApplicationDbContext db) : IRequestHandler<SaveProductionPlan>
{
    /// <inheritdoc />
    public async Task Handle(SaveProductionPlan request, CancellationToken cancel)
    {
        // A null plan is ignored and nothing is saved.
        if (request.Plan == null)
        {
            return;
        }

        request.Plan.TaskDescription = request.Plan.TaskDescription?.Trim();
        // After trimming, a null, empty or whitespace-only description is stored as a single
        // space.
        if (string.IsNullOrEmpty(request.Plan.TaskDescription))
        {
            request.Plan.TaskDescription = " ";
        }

        if (request.Plan.IsAdded())
        {
            // The int? cast makes MaxAsync yield null for a project without plans, so the first
            // plan gets 1; with plans numbered 1, 2 and 5 the new one gets 6.
            request.Plan.SequenceNr = (await db.ProductionPlan
                .Where(c => c.ProjectId == request.Plan.ProjectId)
                .MaxAsync(c => (int?)c.SequenceNr, cancel)
                .ConfigureAwait(false) ?? 0) + 1;
        }

        db.Track(request.Plan);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
