/*
 * Reads the DefaultVatRate value of one project, identified by the id in the request.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetDefaultVatRate(
    System.Guid ProjectId) : IRequest<decimal>;

public class GetDefaultVatRateHandler
    : IRequestHandler<GetDefaultVatRate, decimal>
{
    private readonly IApplicationDbContext _db;

    public GetDefaultVatRateHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<decimal> Handle(
        GetDefaultVatRate request,
        CancellationToken cancel)
    {
        // Only the one column is selected. SingleAsync throws InvalidOperationException if no
        // project has the id, so the caller must pass an existing one.
        return _db
            .Project
            .Where(c => c.Id == request.ProjectId)
            .Select(c => c.DefaultVatRate)
            .SingleAsync(cancel);
    }
}
