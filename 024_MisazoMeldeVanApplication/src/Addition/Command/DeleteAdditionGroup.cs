using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Addition.Command;

/// <summary>
/// Removes one addition group by id through a soft delete, so GetAdditionGroups no longer lists it.
/// </summary>
public record DeleteAdditionGroup(Guid AdditionGroupId)
    : IRequest;

public class DeleteAdditionGroupHandler(
    IApplicationDbContext db)
    : IRequestHandler<DeleteAdditionGroup>
{
    public Task Handle(DeleteAdditionGroup request, CancellationToken cancel) =>
        db.SoftDeleteAsync<AdditionGroup>(request.AdditionGroupId, cancel);
}
