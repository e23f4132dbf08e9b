/*
 * Defines the directory settings command contract with default bodies that do nothing: tasks
 * complete at once, organization changes report false, and restart ignores its optional argument,
 * which defaults to null.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

[DelegatingContractImplementation]
public partial interface IActiveDirectoryViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task ResetTenantAsync(Tenant tenant) => Task.CompletedTask;

    public void EnvironmentChanged(AppEnvironment appEnvironment) { }

    public bool ChangeOrganization(Organization organization) => false;

    public void RestartApplication(string args = null) { }
}
