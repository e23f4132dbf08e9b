/*
 * Serves the cached permission request by passing its UserId and ProjectId to the
 * GetUserPermission handler as a new request. It uses the two-id constructor, so ProjectPermission
 * on that request is always false.
 */
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetCachedUserPermissionHandler : IRequestHandler<GetCachedUserPermission, UserPermission>
{
    private readonly IRequestHandler<GetUserPermission, UserPermission> getUserPermissionHandler;

    public GetCachedUserPermissionHandler(IRequestHandler<GetUserPermission, UserPermission> getUserPermissionHandler)
    {
        this.getUserPermissionHandler = getUserPermissionHandler;
    }

    public Task<UserPermission> Handle(GetCachedUserPermission request, CancellationToken cancel)
        => getUserPermissionHandler.Handle(new GetUserPermission(request.UserId, request.ProjectId), cancel);
}
