/*
 * Connects the hours-and-resources view to the services it needs. The constructor gives the view a
 * command whose delegates build the time-registration, machines and workers subviews from injected
 * factories and answer read-access checks. Each access check sends a permission query for the
 * current user through the mediator and tests one right on the result.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Invoicing.Views.TimeRegistration;
using Misazo.MeldeVan.ResourceBank.Views.Machines;
using Misazo.MeldeVan.ResourceBank.Views.Workers;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

public class HoursResourcesPresenter : Presenter<IHoursResourcesView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;

    public HoursResourcesPresenter(
        IHoursResourcesView view,
        IUser user,
        TimeRegistrationFactory timeworkFactory,
        MachinesFactory machinesFactory,
        WorkersFactory workersFactory,
        IMediator mediator) : base(view)
    {
        _user = user;
        _mediator = mediator;

        // The lambdas call the factories only when the view asks for a subview, so a tab the user
        // never opens never has its view built.
        View.WithCommand(new HoursResourcesViewCommand(
            getTimeworkView: () => timeworkFactory().View,
            getMachinesView: () => machinesFactory().View,
            getWorkersView: () => workersFactory().View,
            hasMachinesReadAccessAsync: HasMachinesReadAccessAsync,
            hasWorkersReadAccessAsync: HasWorkersReadAccessAsync
        ));
    }

    private async Task<bool> HasMachinesReadAccessAsync()
    {
        // Both checks send the same query and differ only in the right they test, so the machines
        // tab depends on Right.MachinesMachines alone.
        var r = await _mediator.Send(new GetCachedUserPermission(_user.Id));
        return r.HasReadRight(Right.MachinesMachines);
    }

    private async Task<bool> HasWorkersReadAccessAsync()
    {
        var r = await _mediator.Send(new GetCachedUserPermission(_user.Id));
        return r.HasReadRight(Right.WorkersWorkers);
    }
}
