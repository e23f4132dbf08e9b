/*
 * Answers a MediatR query for one project's addition groups: it filters the AdditionGroup set on
 * ProjectId and returns the matches as a map from group Id to Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetAdditionGroups(Guid ProjectId) : IRequest<Dictionary<Guid, string>>;

public class GetAdditionGroupsHandler : IRequestHandler<GetAdditionGroups, Dictionary<Guid, string>>
{
    private IApplicationDbContext _db;

    public GetAdditionGroupsHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<Dictionary<Guid, string>> Handle(GetAdditionGroups request, CancellationToken cancel)
    {
        // The filter runs in the database, and a project with no groups yields an empty dictionary
        // rather than null.
        return _db.AdditionGroup
            .Where(c => c.ProjectId == request.ProjectId)
            .ToDictionaryAsync(c => c.Id, c => c.Name, cancel);
    }
}
