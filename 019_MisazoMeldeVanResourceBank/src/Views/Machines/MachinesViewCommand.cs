/*
 * Implements IMachinesViewCommand as a set of delegates fixed at construction. Each member calls
 * its delegate, and any delegate not passed in is replaced by the matching member of a
 * DefaultImplementation instance, which supplies the interface's own default bodies. Callers can
 * thus override only the members they need. For example, passing only print makes Print run that
 * action, while the other seven members use the defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines;

public class MachinesViewCommand : IMachinesViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Machine, Task> _saveMachineAsync;
    private readonly Action _print;
    private readonly Func<List<Machine>, Task<DeleteMachinesResult>> _deleteMachinesAsync;
    private readonly Func<Task<List<Machine>>> _deleteUnusedMachinesAsync;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so this instance exists when the
    /// fallbacks below read it.
    /// </summary>
    private readonly IMachinesViewCommand _impl = new DefaultImplementation();

    public MachinesViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Machine, Task>? saveMachineAsync = null,
        Action? print = null,
        Func<List<Machine>, Task<DeleteMachinesResult>>? deleteMachinesAsync = null,
        Func<Task<List<Machine>>>? deleteUnusedMachinesAsync = null,
        Action<HelpChapters>? showHelp = null,
        Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null)
    {
        // Each fallback is a method group bound once to _impl through the interface, so later
        // calls go to the default bodies, not to this class's forwarding members.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _saveMachineAsync = saveMachineAsync ?? _impl.SaveMachineAsync;
        _print = print ?? _impl.Print;
        _deleteMachinesAsync = deleteMachinesAsync ?? _impl.DeleteMachinesAsync;
        _deleteUnusedMachinesAsync = deleteUnusedMachinesAsync ?? _impl.DeleteUnusedMachinesAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public Task SaveMachineAsync(Machine machine) => _saveMachineAsync(machine);
    public void Print() => _print();
    public Task<DeleteMachinesResult> DeleteMachinesAsync(List<Machine> machines) => _deleteMachinesAsync(machines);
    public Task<List<Machine>> DeleteUnusedMachinesAsync() => _deleteUnusedMachinesAsync();
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

    /// <summary>
    /// With an empty body, this class compiles only because every interface member has a default
    /// body, which it inherits unchanged.
    /// </summary>
    private class DefaultImplementation : IMachinesViewCommand;
}
