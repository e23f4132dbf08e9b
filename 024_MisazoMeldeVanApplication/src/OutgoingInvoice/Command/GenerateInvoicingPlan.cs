/*
 * Rebuilds a project's monthly invoicing plans over a given number of months, reusing existing
 * plans whose Period matches and soft-deleting those left unmatched. The resulting list is
 * renumbered, its last entry is marked closing, and it is recalculated by the project's
 * calculator, tracked and saved.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public record GenerateInvoicingPlan(
    List<InvoicingPlan> OldPlans,
    Guid ProjectId,
    DateTime First,
    int Months)
    : IRequest<List<InvoicingPlan>>;

public class GenerateInvoicingPlanHandler(
    IApplicationDbContext db,
    IRequestHandler<GetInvoicingPlanCalculator, InvoicingPlanCalculator> getInvoicingPlanCalculator)
    : IRequestHandler<GenerateInvoicingPlan, List<InvoicingPlan>>
{
    public async Task<List<InvoicingPlan>> Handle(GenerateInvoicingPlan request, CancellationToken cancel)
    {
        // With no months, the old plans come back unchanged and nothing is deleted or saved.
        if (request.Months <= 0)
        {
            return request.OldPlans;
        }

        var result = new List<InvoicingPlan>();

        var x = 1;
        // Each date is First plus x-1 months, not the previous date plus one, so a Jan 31 start
        // gives Feb 28 or 29 then Mar 31; Months=3 yields three plans.
        for (var d = request.First; d < request.First.AddMonths(request.Months); d = request.First.AddMonths(x - 1))
        {
            var newPlan = new InvoicingPlan
            {
                Id = Guid.CreateVersion7(),
                SequenceNr = x,
                Date = d,
                ProjectId = request.ProjectId
            };

            // A match is removed from the caller's list so it escapes the deletion below, and its
            // number and closing flag are reset.
            var oldPlan = request.OldPlans.FirstOrDefault(p => p.Period == newPlan.Period);
            if (oldPlan is not null)
            {
                newPlan = oldPlan;
                newPlan.SequenceNr = x;
                newPlan.IsClosing = false;
                request.OldPlans.Remove(newPlan);
            }

            result.Add(newPlan);
            x++;
        }

        if (request.OldPlans.Count > 0)
        {
            var keys = request.OldPlans.Select(p => p.Id).ToArray();
            await db.SoftDeleteAsync<InvoicingPlan>(c => keys.Contains(c.Id), cancel).ConfigureAwait(false);
        }

        if (result.Count > 0)
        {
            // Only the final period closes, and the calculator then updates the whole list before
            // saving.
            result.Last().IsClosing = true;
            var calculator = await getInvoicingPlanCalculator
                .Handle(new(request.ProjectId), cancel)
                .ConfigureAwait(false);
            calculator.Recalculate(result, true);
            db.Track(result);
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }

        return result;
    }
}
