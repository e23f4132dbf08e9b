/*
 * Appends an invoicing plan entry to a project. It reads the project's highest sequence number and
 * period, builds a plan numbered one past that sequence with the same period, sets its date, then
 * tracks, saves and returns it.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Abstractions.Data;
using Domain.Entities;
using Microsoft.EntityFrameworkCore;

public class AddInvoicingPlanHandler(IApplicationDbContext db) : IRequestHandler<AddInvoicingPlan, InvoicingPlan>
{
    private IApplicationDbContext _db = db;
    
    public async Task<InvoicingPlan> Handle(AddInvoicingPlan request, CancellationToken cancel)
    {
        // Casting to int? lets MaxAsync return null for a project with no plans, so the first plan
        // gets sequence 1 and period 0.
        var sequenceNr = await _db.InvoicingPlan.Where(c => c.ProjectId == request.ProjectId).MaxAsync(p => (int?)p.SequenceNr, cancel).ConfigureAwait(false);
        var period = await _db.InvoicingPlan.Where(c => c.ProjectId == request.ProjectId).MaxAsync(p => (int?)p.Period, cancel).ConfigureAwait(false);
        
        var plan = new InvoicingPlan
        {
            Id = Guid.CreateVersion7(),
            SequenceNr = (sequenceNr ?? 0) + 1,
            Period = period ?? 0,
            ProjectId = request.ProjectId,
            IsClosing = request.Closing
        };

        if (plan.Date.HasValue) 
            plan.Date = plan.Date.Value.AddMonths(1);
        else 
            plan.Date = DateTime.Now;
        
        _db.Track(plan);
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        return plan;
    }
}
