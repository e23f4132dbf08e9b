/*
 * Looks up one user by id through MediatR.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.WebApplication.User.Query;

public record GetUserById(Guid UserId) : IRequest<Domain.Entities.User>;

public class GetUserByIdHandler(Data.IApiDbContext db) : IRequestHandler<GetUserById, Domain.Entities.User>
{
    /// <summary>
    /// Returns null rather than throwing when no user matches the id.
    /// </summary>
    public Task<Domain.Entities.User> Handle(GetUserById request, CancellationToken cancellationToken) =>
        db.User.FirstOrDefaultAsync(c => c.Id == request.UserId, cancellationToken);
}
