/*
 * Copies a domain User into a list item, keeping Id, Username, FullName and IsActive one to one.
 */
using FastEndpoints;

namespace Misazo.MeldeVan.Endpoints.User.GetUserList;

internal sealed class GetUserListMapper : ResponseMapper<GetUserListResponse, Domain.Entities.User>
{
    public override GetUserListResponse FromEntity(Domain.Entities.User user) => new()
    {
        Id = user.Id,
        Username = user.Username,
        FullName = user.FullName,
        IsActive = user.IsActive,
    };
}
