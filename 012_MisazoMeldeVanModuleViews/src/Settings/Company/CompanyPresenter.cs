/*
 * Connects the company settings view to the mediator by passing the view callbacks for readiness,
 * write-right checks and saving. When the view is ready, it loads the current user's permission
 * and the company record. Saving first refreshes the place from the zip code when the zip changed,
 * then sends the company to be saved.
 */
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using IUser = Misazo.MeldeVan.Application.Common.Interfaces.IUser;
using User = Misazo.MeldeVan.Domain.Entities.User;

namespace Misazo.MeldeVan.Module.Views.Settings.Company;

public class CompanyPresenter : Presenter<ICompanyView>
{
    private          UserPermission?   _permission = default!;
    private readonly IUser _user;
    private readonly MediatR.IMediator _mediator;

    public CompanyPresenter(ICompanyView view, IUser user, MediatR.IMediator mediator) : base(view)
    {
        _user      = user;
        _mediator  = mediator;
        // HasWriteRight reads _permission, which is set only in ViewReadyAsync, so the view must
        // signal readiness before asking about rights.
        base.View.WithCommand(new CompanyViewCommand(ViewReadyAsync, HasWriteRight, SaveAsync));
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        // When no company is returned, a new empty one is bound so the view always has an object.
        base.View.Company = (await _mediator.Send(new GetCompany())) ?? new();
    }

    private async Task SaveAsync()
    {
        if (base.View.Company != null)
        {
            if (base.View.Company.IsModified(x=>x.Zip))
            {
                var z = await _mediator.Send(new GetCachedZipCode(base.View.Company.Zip));
                // The place is overwritten with the cached lookup result, and becomes null when
                // the zip is not found.
                base.View.Company.Place = z?.Place;
            }
            await _mediator.Send(new Save(base.View.Company));
        }
    }

    private bool HasWriteRight(Right right) => _permission!.HasWriteRight(right);
}
