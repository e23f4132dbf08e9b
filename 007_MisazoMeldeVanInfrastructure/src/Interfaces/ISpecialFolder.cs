namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface ISpecialFolder
{
    /// <summary>
    /// The program's folder for user data, with the given path parts appended.
    /// </summary>
    string ApplicationData(params string[] paths);

    string ExecutablePath(params string[] paths);
}
