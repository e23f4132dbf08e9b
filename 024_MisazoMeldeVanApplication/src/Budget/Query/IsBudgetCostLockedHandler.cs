/*
 * Answers a MediatR query on whether any budget row for the requested project and addition has its
 * cost locked, using one database existence check.
 */
using MediatR;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public class IsBudgetCostLockedHandler: IRequestHandler<IsBudgetCostLocked, bool>
    {
        private IApplicationDbContext _db;

        public IsBudgetCostLockedHandler(IApplicationDbContext db)
        {
            _db = db;
        }
        public Task<bool> Handle(IsBudgetCostLocked request, CancellationToken cancel)
        {
            // AnyAsync returns true as soon as one matching row is locked, and false when none
            // match.
            return _db.Budget.AnyAsync(c => 
                c.ProjectId == request.ProjectId && 
                c.AdditionId == request.AdditionId && 
                c.IsCostLocked, cancel);
        }
    }
}
