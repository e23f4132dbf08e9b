namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IApplicationLifetime
{
    void StopApplication();

    /// <summary>
    /// Starts a new copy with the given command-line arguments and stops this one.
    /// </summary>
    void RestartApplication(string? args = null);
}
