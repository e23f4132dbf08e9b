/*
 * Adapts five optional delegates to the directory settings command contract, covering view
 * loading, tenant reset, environment change, organization change and application restart. A null
 * argument falls back to the interface's default member, reached through the private empty class.
 * Each public method forwards to its stored delegate.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

public class ActiveDirectoryViewCommand : IActiveDirectoryViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Models.Tenant, Task> _resetTenantAsync;
    private readonly Action<Infrastructure.App.AppEnvironment> _environmentChanged;
    private readonly Func<Models.Organization, bool> _changeOrganization;
    private readonly Action<string?> _restartApplication;
    private readonly IActiveDirectoryViewCommand _impl = new DefaultImplementation();

    public ActiveDirectoryViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Models.Tenant, Task>? resetTenantAsync = null,
        Action<Infrastructure.App.AppEnvironment>? environmentChanged = null,
        Func<Models.Organization, bool>? changeOrganization = null,
        Action<string?>? restartApplication = null
    )
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _resetTenantAsync = resetTenantAsync ?? _impl.ResetTenantAsync;
        _environmentChanged = environmentChanged ?? _impl.EnvironmentChanged;
        _changeOrganization = changeOrganization ?? _impl.ChangeOrganization;
        // The interface default declares an optional parameter, but as a method group it still
        // binds to Action<string?> taking one argument.
        _restartApplication = restartApplication ?? _impl.RestartApplication;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task ResetTenantAsync(Models.Tenant tenant) => _resetTenantAsync(tenant);

    public void EnvironmentChanged(Infrastructure.App.AppEnvironment appEnvironment) =>
        _environmentChanged(appEnvironment);

    public bool ChangeOrganization(Models.Organization organization) =>
        _changeOrganization(organization);

    public void RestartApplication(string args) => _restartApplication(args);

    private class DefaultImplementation : IActiveDirectoryViewCommand { }
}
