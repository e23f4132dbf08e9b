/*
 * Connects an IRiskView to the mediator by giving the view a command object built from this
 * presenter's four private methods, so the view's own events call back into loading, saving and
 * deleting. Loading first fetches the current user's permission and then the risk list, which is
 * sorted by NativeName. The permission is cached in a field that the write-right check reads, so
 * that check depends on view-ready having run first. Deleting sends one request per selected risk
 * and then reloads everything.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

/// <summary>
/// Each member has a default body that does nothing or returns false, so an implementation only has
/// to supply the members it uses.
/// </summary>
[DelegatingContractImplementation]
public interface IRiskViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public bool HasWriteRight(Right right) => false;

    public Task SaveAsync() => Task.CompletedTask;

    public Task DeleteAsync() => Task.CompletedTask;
}

public class RiskPresenter : Presenter<IRiskView>
{
    /// <summary>
    /// Stays unset until ViewReadyAsync assigns it, so HasWriteRight must not be called before the
    /// view has signalled ready.
    /// </summary>
    private Misazo.MeldeVan.Domain.Custom.UserPermission _permission = default!;
    private readonly Misazo.MeldeVan.Application.Common.Interfaces.IUser _user;
    private readonly MediatR.IMediator _mediator;

    public RiskPresenter(IRiskView view, Misazo.MeldeVan.Application.Common.Interfaces.IUser user, MediatR.IMediator mediator)
        : base(view)
    {
        _user = user;
        _mediator = mediator;

        // + Commands from view
        View.WithCommand((IRiskViewCommand)new RiskViewCommand(ViewReadyAsync, HasWriteRight, SaveAsync, DeleteAsync));
        // - Commands from view
    }

    private async Task ViewReadyAsync()
    {
        UserPermission permission = await _mediator.Send(new GetUserPermission(_user.Id, null));
        _permission = permission;
        IRiskView view = this.View;
        List<Misazo.MeldeVan.Domain.Entities.Risk> risks = await _mediator.Send(new GetRisks());
        // The view receives a new sorted list rather than the mediator's list. For example, risks
        // named C, A, B are shown as A, B, C.
        view.Risks = [.. risks.OrderBy(p => p.NativeName)];
    }

    private async Task SaveAsync()
    {
        if (View.CurrentRisk is not null)
        {
            // Nothing is sent when no row is current. The returned value is discarded.
            _ = await _mediator.Send(new Save((IObjectWithChangeTracker)View.CurrentRisk, false));
        }
    }

    private async Task DeleteAsync()
    {
        foreach (Misazo.MeldeVan.Domain.Entities.Risk item in View.SelectedRisks)
        {
            // A risk leaves the bound list only when the delete request returns true. Any other
            // risk stays until the reload below.
            if (await _mediator.Send(new DeleteRisk(item)))
            {
                View.Risks.Remove(item);
            }
        }
        // The reload replaces the whole list and also refreshes the cached permission.
        await ViewReadyAsync();
    }

    private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);
}
