/*
 * Returns every contract standard as a list sorted by name, read through the injected database
 * context when a GetContractStandards request is dispatched.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetContractStandards()
    : IRequest<List<ContractStandard>>;

public class GetContractStandardsHandler(IApplicationDbContext db)
    : IRequestHandler<GetContractStandards, List<ContractStandard>>
{
    public Task<List<ContractStandard>> Handle(GetContractStandards request, CancellationToken cancel)
    {
        // The sort runs inside the database query, so rows arrive already ordered by Name.
        return db.ContractStandard
            .OrderBy(c => c.Name)
            .ToListAsync(cancel);
    }
}
