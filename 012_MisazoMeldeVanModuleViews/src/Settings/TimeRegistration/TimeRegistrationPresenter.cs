/*
 * Runs the time registration settings screen. The constructor gives the view a command whose three
 * callbacks are bound to private methods here. When the view reports ready, the presenter loads
 * the user's permission and the settings, creating a new record with a fresh id if none is
 * returned. It also loads the fee codes, split into worker and machine lists by IsMachineFeeCode.
 * HasWriteRight reads the permission cached by that load, so ViewReadyAsync must finish first.
 * Saving stores everything in one request, and only a change in either cost field triggers a
 * worker unit cost update and a change event.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Application.Common;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using MediatR;
using Microsoft.Extensions.Logging;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// Handles the presentation logic for the Time Registration.
/// </summary>
public class TimeRegistrationPresenter : Presenter<ITimeRegistrationView>
{
    /// <summary>
    /// Assigned in ViewReadyAsync; HasWriteRight reads it, so rights checks rely on the view having
    /// become ready.
    /// </summary>
    private MeldeVan.Domain.Custom.UserPermission _permission;
    private readonly IUser _user;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;

    /// <summary>
    /// Initializes a new instance of the <see cref="TimeRegistrationPresenter"/> class.
    /// </summary>
    /// <param name="view">The view.</param>
    /// <param name="user">The user.</param>
    /// <param name="events">The event aggregator.</param>
    /// <param name="mediator">The mediator.</param>
    public TimeRegistrationPresenter(ITimeRegistrationView view,
                                     IUser user,
                                     IEventAggregator events,
                                     IMediator mediator) : base(view)
    {
        _user = user;
        _events = events;
        _mediator = mediator;
        View.WithCommand(new TimeRegistrationViewCommand(viewReadyAsync: ViewReadyAsync,
                                                         hasWriteRight: HasWriteRight,
                                                         saveAsync: SaveAsync));
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        // A missing settings record gives a new unsaved one with a time-ordered version 7 id, so
        // the view always has settings to bind.
        View.Settings = await _mediator.Send(new GetTimeRegistrationSettings()) ?? new TimeRegistrationSettings { Id = Guid.CreateVersion7() };
        View.WorkerFeeCodes = await _mediator.Send(new GetFeeCodes(c => !c.IsMachineFeeCode));
        View.MachineFeeCodes = await _mediator.Send(new GetFeeCodes(c => c.IsMachineFeeCode));
    }

    private async Task SaveAsync()
    {
        // Checked before the save request so the follow-up steps depend on whether RegularCost or
        // SocialIrregularCost was edited.
        var costModified = View.Settings.IsModified(c => c.RegularCost,
                                                    c => c.SocialIrregularCost);
        // The settings and both fee code lists are spread into a single collection and saved in
        // one request.
        await _mediator.Send(new Save([View.Settings, .. View.WorkerFeeCodes, .. View.MachineFeeCodes]));
        if (costModified)
        {
            await _mediator.Send(new UpdateWorkerUnitCost(View.Settings));
            _events.Publish(new TimeRegistrationSettingsChangedArgs());
        }
    }

    private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);
}
