/*
 * Builds an EF Core query over one project's time entries and adds a filter for each request field
 * that is set. It then loads the related worker, machine, fee code and addition data, and marks
 * and sorts the results in memory.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public class GetProjectTimeWorksHandler(
    IApplicationDbContext db
) : IRequestHandler<GetProjectTimeWorks, List<Timework>>
{
    public async Task<List<Timework>> Handle(GetProjectTimeWorks request, CancellationToken cancel)
    {
        var query = db.Timework
            .Where(p => p.ProjectId == request.ProjectId);

        // A null or empty array adds no filter, so every fee code matches.
        if (request.FeeCodeIds is not null && request.FeeCodeIds.Length != 0)
        {
            query = query.Where(p => request.FeeCodeIds.Contains(p.FeeCodeId));
        }

        if (request.DateFrom.HasValue)
        {
            // The time of day in DateFrom is dropped, so the whole start day is included.
            query = query.Where(p => p.WorktimeFrom >= request.DateFrom.Value.Date);
        }

        if (request.DateTo.HasValue)
        {
            // The end day is included in full. For example, DateTo of 5 March 14:00 becomes an
            // exclusive bound of 6 March 00:00, so entries ending at any time on 5 March match.
            query = query.Where(p => p.WorktimeTo < request.DateTo.Value.Date.AddDays(1));
        }

        if (request.ForInvoice)
        {
            // Only entries with an addition match here. A null OutgoingInvoiceId selects entries
            // not linked to any invoice.
            query = query.Where(p => p.OutgoingInvoiceId == request.OutgoingInvoiceId && p.AdditionId.HasValue);
        }

        if (request.AdditionIds is not null && request.AdditionIds.Length != 0)
        {
            query = query.Where(p => p.AdditionId.HasValue && request.AdditionIds.Contains(p.AdditionId.Value));
        }

        var items = await query
            .Include(p => p.Worker.Resource)
            .Include(p => p.Machine.Resource)
            .Include(p => p.FeeCode)
            .Include(p => p.Addition)
            .ToListAsync(cancel).ConfigureAwait(false);

        // Every returned entry has Print set to true.
        items.ForEach(p => p.Print = true);

        // Sorting runs in memory after loading. Entries without an addition sort as sequence 0.
        return items
            .OrderBy(p => p.Addition?.SequenceNr ?? 0)
            .ThenBy(p => p.WorktimeFromPrinted?.Date ?? default)
            .ThenBy(p => p.IsMachine)
            .ThenBy(p => p.ResourceName)
            .ThenBy(p => p.WorkerMachineName)
            .ToList();
    }
}
