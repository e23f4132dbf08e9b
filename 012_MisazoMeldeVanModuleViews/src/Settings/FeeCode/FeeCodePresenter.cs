/*
 * Connects a fee-code settings view to the mediator. The constructor hands the view a command
 * object built from five private handlers: load the fee-code list, check write rights, save,
 * delete chosen codes and delete unused codes. Each action sends its requests through the
 * mediator, and deleting chosen codes also trims the view's list. The user's permission is fetched
 * on the first right check and then kept for the presenter's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.FeeCode;

public class FeeCodePresenter : Presenter<IFeeCodeView>
{
    private readonly Guid _userId;
    private readonly IMediator _mediator;

    public FeeCodePresenter(IFeeCodeView view, IUser user, IMediator mediator) : base(view)
    {
        _userId = user.Id;
        _mediator = mediator;

        // Lambdas keep the handlers private while the view still calls them through the command
        // object.
        View.WithCommand(new FeeCodeViewCommand(() => ViewReadyAsync(),
                                                right => HasWriteRightAsync(right),
                                                feeCode => SaveAsync(feeCode),
                                                codes => DeleteAsync(codes),
                                                () => DeleteUnusedFeeCodesAsync()));
    }

    private async Task ViewReadyAsync()
    {
        var view = View;
        var feeCodes = await _mediator.Send(new GetFeeCodes());
        view.FeeCodes = feeCodes;
    }

    private async Task SaveAsync(Domain.Entities.FeeCode? feeCode)
    {
        // A null fee code is ignored and no request is sent.
        if (feeCode is not null)
        {
            await _mediator.Send(new Save(feeCode)).ConfigureAwait(false);
        }
    }

    private async Task DeleteAsync(List<Domain.Entities.FeeCode> codes)
    {
        // A failed delete does not stop the loop. For example, with three codes where only the
        // second cannot be deleted, the first and third leave the view's list and one warning
        // follows.
        var showWarning = false;
        foreach (var item in codes)
        {
            if (await _mediator.Send(new DeleteFeeCode(item)))
            {
                View.FeeCodes.Remove(item);
            }
            else
            {
                showWarning = true;
            }
        }

        if (showWarning)
        {
            View.ShowWarning(Resources.FeecodesInUseError);
        }
    }

    private Task<HashSet<Guid>> DeleteUnusedFeeCodesAsync()
    {
        return _mediator.Send(new DeleteUnusedFeeCodes());
    }

    private UserPermission? _permission;

    private async Task<bool> HasWriteRightAsync(Right right)
    {
        // Only the first call queries the mediator; later calls reuse the cached permission for
        // whatever right is asked.
        _permission ??= await _mediator.Send(new GetUserPermission(_userId));
        return _permission.HasWriteRight(right);
    }
}
