using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

/// <summary>
/// Query to determine if a <see cref="Domain.Entities.Resource"/> name is already in use by another resource
/// in the same project
/// </summary>
/// <param name="ResourceId">Existing <see cref="Domain.Entities.Resource"/> id, called relevant resource id in the text below</param>
/// <param name="ProjectId">Project in which the name is checked</param>
/// <param name="Name">Resource name to check</param>
public record IsResourceNameInUse(Guid? ProjectId, Guid ResourceId, string Name) : IRequest<bool>
{
}

///<inheritdoc cref="IsResourceNameInUse"/>
public class IsResourceNameInUseHandler : IRequestHandler<IsResourceNameInUse, bool>
{
    private IApplicationDbContext _db;

    public IsResourceNameInUseHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<bool> Handle(IsResourceNameInUse request, CancellationToken cancel)
    {
        // Excluding the resource's own id lets a resource keep its current name without being
        // reported as a clash. A null ProjectId only matches resources whose ProjectId is also
        // null, so project-less resources are checked against each other.
        return _db.Resource.AnyAsync(p => p.Id != request.ResourceId && p.ProjectId == request.ProjectId && p.Name == request.Name, cancel);
    }
}
