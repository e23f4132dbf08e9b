/*
 * Removes a user's membership of one project by soft-deleting the UserProject rows that match both
 * the project id and the user id.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command;

public record DeleteUserProject(Guid ProjectId, Guid UserId) : IRequest;

public class DeleteUserProjectHandler(IApplicationDbContext db) : IRequestHandler<DeleteUserProject>
{
    public Task Handle(DeleteUserProject request, CancellationToken cancel)
    {
        // Both ids must match, so the user's other projects and other users of this project are
        // untouched.
        return db.SoftDeleteAsync<UserProject>(p => p.ProjectId == request.ProjectId && p.UserId == request.UserId, cancel);
    }
}
