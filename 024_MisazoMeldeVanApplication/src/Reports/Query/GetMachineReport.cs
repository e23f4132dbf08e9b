/*
 * Builds a report of every machine, with no filter, alongside the company record from the injected
 * GetCompany handler. The company lookup finishes before the machine query starts.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetMachineReport : IRequest<MachineReport>;

public class GetMachineReportHandler(IApplicationDbContext db, IRequestHandler<GetCompany, Company> getCompany)
    : IRequestHandler<GetMachineReport, MachineReport>
{
    public async Task<MachineReport> Handle(GetMachineReport request, CancellationToken cancel)
    {
        // Reading p.Resource.Name inside the projection lets EF Core join the resource table in
        // the same query, without loading Resource entities.
        var result = new MachineReport
        {
            Company = await getCompany.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            Machines = await Queryable.Select(db.Machine,
                    p => new Machine
                    {
                        Code = p.Code,
                        Name = p.Name,
                        UnitCost = p.UnitCost,
                        ResourceName = p.Resource.Name
                    })
                .ToListAsync(cancel)
                .ConfigureAwait(false)
        };
        return result;
    }
}
