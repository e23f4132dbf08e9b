/*
 * Reports whether a role is assigned anywhere, through either a project assignment or a global
 * user role.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.User.Query
{
    public record IsRoleInUse(Guid Id) : IRequest<bool>;

    public class IsRoleInUseHandler : IRequestHandler<IsRoleInUse, bool>
    {
        private IApplicationDbContext db;

        public IsRoleInUseHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<bool> Handle(IsRoleInUse request, CancellationToken cancel)
        {
            // An unknown role id yields false rather than an error, the same as an unused role.
            return db.Role.AnyAsync(p => p.Id == request.Id && (p.UserProject.Any() || p.UserRole.Any()), cancel);
        }
    }
}
