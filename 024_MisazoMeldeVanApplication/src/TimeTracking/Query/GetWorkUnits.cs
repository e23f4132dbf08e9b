/*
 * Builds one combined list of work units from workers and machines. Two separate queries project
 * each source into WorkUnit, with workers first and machines appended after them. An optional
 * DateFrom narrows both sources the same way.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetWorkUnits(DateTime? DateFrom = null) : IRequest<List<WorkUnit>>
{
}

public class GetWorkUnitsHandler : IRequestHandler<GetWorkUnits, List<WorkUnit>>
{
    private readonly IApplicationDbContext db;

    public GetWorkUnitsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<WorkUnit>> Handle(GetWorkUnits request, CancellationToken cancel)
    {
        IQueryable<Worker> wQuery = db.Worker;
        IQueryable<Machine> mQuery = db.Machine;

        // Keeps rows whose ActualDate is on or after DateFrom, plus rows with no ActualDate at
        // all. Without DateFrom, every worker and machine is returned.
        if (request.DateFrom.HasValue)
        {
            wQuery = wQuery.Where(p => p.ActualDate >= request.DateFrom.Value || p.ActualDate == null);
            mQuery = mQuery.Where(p => p.ActualDate >= request.DateFrom.Value || p.ActualDate == null);
        }

        // Each unit sets only WorkerId or MachineId, and callers use that to tell which source it
        // came from.
        var units = await wQuery.Select(p => new WorkUnit
        {
            WorkerId = p.Id,
            Name = p.FullName,
            Code = p.Code,
            ActualDate = p.ActualDate
        }).ToListAsync(cancel).ConfigureAwait(false);

        units.AddRange(await mQuery.Select(p => new WorkUnit
        {
            MachineId = p.Id,
            Name = p.Name,
            Code = p.Code,
            ActualDate = p.ActualDate
        }).ToListAsync(cancel).ConfigureAwait(false));

        return units;
    }
}
