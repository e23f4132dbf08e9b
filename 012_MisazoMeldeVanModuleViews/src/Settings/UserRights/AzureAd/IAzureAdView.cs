/*
 * Contract between the user dialog and its presenter: the view exposes the bound user list. The
 * command's default bodies do nothing, report no user as logged in, and skip saving.
 */
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

public partial interface IAzureAdView : IViewWithCommand<IAzureAdViewCommand>
{
    IList<User>? AzureUsers { get; set; }
}

[DelegatingContractImplementation]
public partial interface IAzureAdViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    bool IsUserLoggedIn(User user) => false;

    Task SaveAsync(IList<User> users) => Task.CompletedTask;
}
