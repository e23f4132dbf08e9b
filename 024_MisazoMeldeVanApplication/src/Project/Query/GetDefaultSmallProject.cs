/*
 * Fetches the SmallProject row whose Id equals Guid.Empty, through a MediatR request with no
 * parameters.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using System;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Query;

public record GetDefaultSmallProject : IRequest<SmallProject>;

public class GetDefaultSmallProjectHandler
    : IRequestHandler<GetDefaultSmallProject, SmallProject>
{
    private readonly IApplicationDbContext _db;

    public GetDefaultSmallProjectHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<SmallProject> Handle(
        GetDefaultSmallProject request,
        CancellationToken cancel)
    {
        // If no row has that Id the result is null. The task is handed back without await, and the
        // caller must await it.
        return _db
            .SmallProject
            .FirstOrDefaultAsync(c => c.Id == Guid.Empty, cancel);
    }
}
