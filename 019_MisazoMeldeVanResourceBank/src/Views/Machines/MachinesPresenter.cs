/*
 * Connects the machines view to application requests sent through the mediator. The constructor
 * hands the view a command object whose delegates route view actions either to private methods
 * here or straight to mediator requests. ViewReadyAsync is the only place the user's permission is
 * loaded, so it must complete before HasWriteRight is used.
 */
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines;

public class MachinesPresenter : Presenter<IMachinesView>
{
    /// <summary>
    /// Stays null until ViewReadyAsync has awaited GetUserPermission, and HasWriteRight reads it,
    /// so write checks depend on the view having become ready first.
    /// </summary>
    private UserPermission _permission;

    private readonly IUser _user;
    private readonly IPrint _print;
    private readonly IMediator _mediator;

    public MachinesPresenter(IMachinesView view, IUser user, IPrint print, ICustomReportService customReport, IOnlineHelp help, IMediator mediator)
        : base(view)
    {
        _user = user;
        _print = print;
        _mediator = mediator;

        // The delete, help and report delegates capture constructor parameters directly and never
        // pass through this presenter's methods.
        View.WithCommand(new MachinesViewCommand(
            viewReadyAsync:             ViewReadyAsync,
            hasWriteRight:              HasWriteRight,
            saveMachineAsync:           SaveMachineAsync,
            print:                      Print,
            deleteMachinesAsync:        m => mediator.Send(new DeleteMachines(m)),
            deleteUnusedMachinesAsync:  () => mediator.Send(new DeleteUnusedMachines()),
            showHelp:                   help.Open,
            getCustomReportsAsync:      () => customReport.GetReportsAsync(AppModule.TimeTracking)));
    }

    private async Task ViewReadyAsync()
    {
        // Permission is awaited first, so it is already set when the view receives its resources
        // and machines.
        _permission = await _mediator.Send(new GetUserPermission(_user.Id));
        View.Resources = await _mediator.Send(new GetMachineResources());
        View.Machines = await _mediator.Send(new GetMachines());
    }

    private async Task SaveMachineAsync(Machine machine)
    {
        // A null machine is ignored and no Save request is sent.
        if (machine != null)
            await _mediator.Send(new Save(machine));
    }

    private void Print()
        => _print.Machines();

    private bool HasWriteRight(Right right)
        => _permission.HasWriteRight(right);
}
