/*
 * Builds an IAzureAdViewCommand from optional delegates, so a caller supplies only the members it
 * needs. Any delegate left null falls back to the interface's default body through a private empty
 * implementation.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

public class AzureAdViewCommand : IAzureAdViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<User, bool> _isUserLoggedIn;
    private readonly Func<IList<User>, Task> _saveAsync;

    public AzureAdViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<User, bool>? isUserLoggedIn = null,
        Func<IList<User>, Task>? saveAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _isUserLoggedIn = isUserLoggedIn ?? _impl.IsUserLoggedIn;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool IsUserLoggedIn(User user) => _isUserLoggedIn(user);

    public Task SaveAsync(IList<User> users) => _saveAsync(users);

    private sealed class DefaultImplementation : IAzureAdViewCommand;
    /// <summary>
    /// Field initializers run before the constructor body, so _impl is already set when the
    /// constructor falls back to it.
    /// </summary>
    private readonly IAzureAdViewCommand _impl = new DefaultImplementation();
}
