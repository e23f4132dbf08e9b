/*
 * Returns every user as a list through a MediatR request, with no filter or paging.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.WebApplication.User.Query;

public record GetAllUsers : IRequest<List<Domain.Entities.User>>;

public class GetAllUsersHandler(Data.IApiDbContext db) : IRequestHandler<GetAllUsers, List<Domain.Entities.User>>
{
    /// <summary>
    /// The whole table is read in one query.
    /// </summary>
    public Task<List<Domain.Entities.User>> Handle(GetAllUsers request, CancellationToken cancellationToken) =>
        db.User.ToListAsync(cancellationToken);
}
