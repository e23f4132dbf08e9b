/*
 * Presents the work-code settings. When the view is ready, it loads the current user's permission,
 * the standard licences, users that are active or work-code permitted, and the non-custom
 * standards. ApplyChangesAsync runs under a named distributed lock and brings each standard's
 * Installed state in line with its Selected flag, then publishes StandardSavedArgs. HasWriteRight
 * reads the permission stored by ViewReadyAsync, so it depends on that load having finished.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

public class WorkCodePresenter : Presenter<IWorkCodeView>
{
    /// <summary>
    /// Assigned only in ViewReadyAsync and unassigned before that completes.
    /// </summary>
    private UserPermission _permission;
    private readonly IUser _user;
    private readonly IEventAggregator _events;
    private readonly ISingleSqlServerDistributedLockFactory _distributedLockFactory;
    private readonly IMeldeVanSettings _meldeVanSettings;
    private readonly IMediator _mediator;

    public WorkCodePresenter(IWorkCodeView view, IUser user, IMeldeVanSettings meldeVanSettings, IMediator mediator, IEventAggregator events, ISingleSqlServerDistributedLockFactory distributedLockFactory, IProduct product) : base(view)
    {
        _user = user;
        _events = events;
        _distributedLockFactory = distributedLockFactory;
        _meldeVanSettings = meldeVanSettings;
        _mediator = mediator;
        View.WithCommand((ISettingsWorkCodeViewCommand)new SettingsWorkCodeViewCommand(ViewReadyAsync, HasWriteRight, SaveUserAsync, ApplyChangesAsync));
        View.SetupMarket(product.Market);
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        View.Licenses = _meldeVanSettings.License.StandardLicenses;
        View.Users = await _mediator.Send(new GetUsers(c => c.IsActive || c.IsWorkCodePermitted));
        View.Standards = await GetStandardsAsync();
    }

    private async Task ApplyChangesAsync(List<Standard> standards)
    {
        // A null result from TryAcquireAsync is treated as another update already holding the
        // "Standards" lock, and the method throws instead of waiting.
        var @lock = await _distributedLockFactory.Create("Standards").TryAcquireAsync().ConfigureAwait(false);
        if (@lock is null)
            throw new Exception(Resources.UpdateAlreadyInProgress);

        await using (@lock.ConfigureAwait(false))
        {
            foreach (var standard in standards)
            {
                if (standard.Selected)
                {
                    if (!standard.Installed)
                    {
                        // Installed is set only when InstallStandard returns a non-null result;
                        // otherwise it stays false, and the same standard is installed again on
                        // the next apply.
                        if (await _mediator.Send(new InstallStandard(standard.Id)).ConfigureAwait(false) is not null)
                            standard.Installed = true;
                    }
                }
                else if (standard.Installed)
                {
                    // The uninstall result is not inspected. For example, Selected false with
                    // Installed true uninstalls, while Selected true with Installed true does
                    // nothing.
                    await _mediator.Send(new UninstallStandard(standard.Id)).ConfigureAwait(false);
                    standard.Installed = false;
                }
            }
        }
        // Runs after the lock is released and always reports Installed = true, even if only
        // uninstalls happened.
        _events.Publish<StandardSavedArgs>(new() {Installed = true});
    }

    private async Task SaveUserAsync(User user)
    {
        // A null user is ignored rather than sent as a Save request.
        if (user is null) return;
        await _mediator.Send(new Save(user));
    }

    private bool HasWriteRight(Right right)
    {
        return _permission.HasWriteRight(right);
    }

    private async Task<List<Standard>> GetStandardsAsync()
    {
        var result = await _mediator.Send(new GetStandards {Custom = false});
        // Each standard starts with Selected equal to Installed, so an apply with no edits sends
        // no install or uninstall requests.
        result.ForEach(p => p.Selected = p.Installed);
        return result;
    }
}
