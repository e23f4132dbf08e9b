/*
 * Authentication contract: sign in and return the user, sign out, and report whether someone is
 * signed in.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IAuthenticationClient
{
    Task<IUser> SignInAsync();
    Task SignOutAsync();
    Task<bool> IsAuthenticatedAsync();
}
