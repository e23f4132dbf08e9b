
namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

/// <summary>
/// Forwards each command to the delegate the presenter passes; a delegate left out falls back to
/// the interface's default body.
/// </summary>
public class AddAdditWorkCommand : IAddAdditWorkCommand
{
    private readonly IAddAdditWorkCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<Domain.Entities.Addition>>> _getAdditionsAsync;

    public AddAdditWorkCommand(
        Func<Task<List<Domain.Entities.Addition>>>? getAdditionsAsync = null)
    {
        _getAdditionsAsync = getAdditionsAsync ?? _impl.GetAdditionsAsync;
    }

    public Task<List<Domain.Entities.Addition>> GetAdditionsAsync() => _getAdditionsAsync();

    /// <summary>
    /// Declares no members, so every fallback lands on the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IAddAdditWorkCommand;
}
