/*
 * Answers whether one user is permitted work codes by reading that user's IsWorkCodePermitted
 * flag.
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
    public record HasWorkCodeLicence(Guid UserId) : IRequest<bool>;

    public class HasWorkCodeLicenceHandler : IRequestHandler<HasWorkCodeLicence, bool>
    {
        private IApplicationDbContext db;

        public HasWorkCodeLicenceHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<bool> Handle(HasWorkCodeLicence request, CancellationToken cancel)
        {
            // Only the flag column is projected; SingleAsync throws when no user has the id, so
            // callers must pass an existing user.
            return db.User.Where(c => c.Id == request.UserId).Select(c => c.IsWorkCodePermitted).SingleAsync(cancel);
        }
    }
}
