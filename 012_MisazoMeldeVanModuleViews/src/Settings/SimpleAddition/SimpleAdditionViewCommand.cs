/*
 * Implements the simple-addition view command by calling a delegate for each member. Any delegate
 * left null in the constructor falls back to the interface's default body, reached through a
 * private empty implementation.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

public class SimpleAdditionViewCommand : ISimpleAdditionViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task> _saveDefaultProjectSettingsAsync;
    /// <summary>
    /// An empty nested class, so each member it exposes is the interface's default implementation
    /// and is used only as the fallback.
    /// </summary>
    private readonly ISimpleAdditionViewCommand _impl = new DefaultImplementation();

    public SimpleAdditionViewCommand(Func<Task>? viewReadyAsync = null, Func<Task>? saveDefaultProjectSettingsAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        // The fallbacks are resolved once here, so later calls never need to check for null.
        _saveDefaultProjectSettingsAsync= saveDefaultProjectSettingsAsync ?? _impl.SaveDefaultProjectSettingsAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task SaveDefaultProjectSettingsAsync() => _saveDefaultProjectSettingsAsync();

    private class DefaultImplementation : ISimpleAdditionViewCommand;
}
