using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Project.Command;

/// <summary>Lock project for budget.</summary>
public record LockBudget(Guid ProjectId) : IRequest<bool>;

/// <summary>Lock project for budget.</summary>
public class LockBudgetHandler : IRequestHandler<LockBudget, bool>
{
    private IApplicationDbContext _db;

    public LockBudgetHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Reports whether the project's budget is locked; it reads only and changes nothing.
    /// </summary>
    public async Task<bool> Handle(LockBudget request, CancellationToken cancel)
    {
        var locked = await _db.Project.Where(c => c.Id == request.ProjectId && c.IsBudgetLocked).CountAsync(cancel);

        return locked > 0;
    }
}
