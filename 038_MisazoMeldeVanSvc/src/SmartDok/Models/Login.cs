/*
 * Immutable credentials whose constructor throws ArgumentNullException if any of the three values
 * is null; empty strings are accepted. TokenAuthProvider posts an instance of it as JSON.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class Login
{
    public Login(string integrationToken, string username, string password)
    {
        this.IntegrationToken = integrationToken ?? throw new ArgumentNullException(nameof(integrationToken));
        this.Username = username ?? throw new ArgumentNullException(nameof(username));
        this.Password = password ?? throw new ArgumentNullException(nameof(password));
    }

    public string IntegrationToken { get; }

    public string Username { get; }

    public string Password { get; }
}
