/*
 * User list item holding the id, names and the active flag.
 */
using System;

namespace Misazo.MeldeVan.Endpoints.User.GetUserList;
internal sealed class GetUserListResponse
{
    public Guid Id { get; set; }
    public string? Username { get; set; }
    public string? FullName { get; set; }
    public bool IsActive { get; set; }
}
