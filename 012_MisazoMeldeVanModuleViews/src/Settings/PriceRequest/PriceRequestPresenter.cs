/*
 * Connects the price request settings view to the mediator: the constructor gives the view a
 * command whose three delegates call this presenter's private methods. When the view is ready, the
 * user's permission is loaded first and then the settings. If the settings query returns null, a
 * new settings object with a fresh version-7 Guid is used instead. Saving passes the view's
 * settings straight to a save request.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.PriceRequest;

[DelegatingContractImplementation]
public partial interface ISettingsPriceRequestViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task SaveAsync(PriceRequestSettings requestSettings) => Task.CompletedTask;

    public bool HasWriteRight(Right right) => false;
}

public class PriceRequestPresenter : Presenter<IPriceRequestView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;
    private UserPermission _permission;

    public PriceRequestPresenter(IPriceRequestView view, IUser user, IMediator mediator) : base(view)
    {
        _user = user;
        _mediator = mediator;

        View.WithCommand(new SettingsPriceRequestViewCommand(
            viewReadyAsync: ViewReadyAsync,
            saveAsync: SaveAsync,
            hasWriteRight: HasWriteRight
        ));
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        // Because the permission is loaded first, write-right checks made once the view holds its
        // settings use the fetched permission.
        View.PriceRequest = await _mediator.Send(new GetPriceRequestSettings()) ?? new PriceRequestSettings { Id = Guid.CreateVersion7() };
    }

    private Task SaveAsync(PriceRequestSettings request)
    {
        return _mediator.Send(new SavePriceRequestSettings(request));
    }

    /// <summary>
    /// Before ViewReadyAsync sets the field, this reads the field's default value.
    /// </summary>
    private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);
}
