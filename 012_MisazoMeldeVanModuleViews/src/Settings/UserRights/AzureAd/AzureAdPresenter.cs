/*
 * Loads the directory's users into the view, merged with the users already stored, and saves the
 * ones that changed. The constructor hands the view three callbacks: one to run once the view is
 * ready, one that tells whether a listed user is the signed-in user, and a save that takes the
 * edited list.
 */
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Application.Account.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;

public class AzureAdPresenter : Presenter<IAzureAdView>
{
    private readonly Application.Common.Interfaces.IUser _user;
    private readonly IMediator _mediator;

    public AzureAdPresenter(IAzureAdView view, Application.Common.Interfaces.IUser user, IMediator mediator) : base(view)
    {
        _user = user;
        _mediator = mediator;

        View.WithCommand(new AzureAdViewCommand(
            ViewReadyAsync,
            IsUserLoggedIn,
            SaveAsync));
    }

    private async System.Threading.Tasks.Task ViewReadyAsync()
    {
        var existingUsersQuery = new GetUsers();

        var existingUsers = await _mediator.Send(existingUsersQuery);
        // Keys the stored users by Id so each directory user is matched with one lookup;
        // ToDictionary throws if two stored users share an Id.
        var existingNamesDict = existingUsers.ToDictionary(c => c.Id);
        var adUsers = new List<User>();
        var query = new GetActiveDirectoryUsers();
        foreach (var user in await _mediator.Send(query))
        {
            if (existingNamesDict.TryGetValue(user.Id, out var existingUser))
            {
                // The stored object is reused, so only its name is refreshed and its other fields
                // and tracking state are kept.
                existingUser.FullName = user.FullName; // update full name if user exists
                adUsers.Add(existingUser);
            }
            else
            {
                // A directory user with no stored match becomes a new User in the signed-in user's
                // tenant; stored users that are not in the directory are left out of the list.
                adUsers.Add(new User { Id = user.Id, TenantId = _user.TenantId, Username = user.Username, FullName = user.FullName });
            }
        }
        View.AzureUsers = [.. adUsers.OrderBy(c => c.Username)];
    }

    /// <summary>
    /// Matches by Id only.
    /// </summary>
    private bool IsUserLoggedIn(User user) => _user.Id == user.Id;

    private async System.Threading.Tasks.Task SaveAsync(IList<User> azureUsers)
    {
        // Sends new users only if they are active, plus any existing user with changes; a new user
        // left inactive is not sent.
        var toSave = azureUsers
            .Where(c => (c.IsAdded() && c.IsActive) || c.IsModified());
        await _mediator
            .Send(new Save(toSave))
            .ConfigureAwait(false);
    }
}
