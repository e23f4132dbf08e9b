/*
 * Turns optional delegates into an IHoursResourcesViewCommand, so a caller supplies only the
 * operations it needs. The constructor resolves every operation once, taking the passed delegate
 * or else a method group bound to the member-less fallback. Each public method then just invokes
 * its stored delegate. With no arguments, both access checks yield false and each getter builds
 * its view with the interface's default body.
 */
using Misazo.MeldeVan.Invoicing.Views.TimeRegistration;
using Misazo.MeldeVan.ResourceBank.Views.Machines;
using Misazo.MeldeVan.ResourceBank.Views.Workers;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

/// <summary>
/// Forwards each command to the delegate the presenter passes; a delegate left out falls back to
/// the interface's default body.
/// </summary>
public class HoursResourcesViewCommand : IHoursResourcesViewCommand
{
    /// <summary>
    /// The field is typed as the interface because default interface members can only be reached
    /// through an interface reference. Field initializers run before the constructor body, which
    /// depends on this field.
    /// </summary>
    private readonly IHoursResourcesViewCommand _impl = new DefaultImplementation();

    private readonly Func<ITimeRegistrationView> _getTimeworkView;
    private readonly Func<IMachinesView> _getMachinesView;
    private readonly Func<IWorkersView> _getWorkersView;
    private readonly Func<Task<bool>> _hasMachinesReadAccessAsync;
    private readonly Func<Task<bool>> _hasWorkersReadAccessAsync;

    public HoursResourcesViewCommand(
        Func<ITimeRegistrationView>? getTimeworkView = null,
        Func<IMachinesView>? getMachinesView = null,
        Func<IWorkersView>? getWorkersView = null,
        Func<Task<bool>>? hasMachinesReadAccessAsync = null,
        Func<Task<bool>>? hasWorkersReadAccessAsync = null)
    {
        // The fallback binds a method, not a result. For example, GetTimeworkView() called twice
        // without a delegate builds two separate TimeRegistrationView instances.
        _getTimeworkView = getTimeworkView ?? _impl.GetTimeworkView;
        _getMachinesView = getMachinesView ?? _impl.GetMachinesView;
        _getWorkersView = getWorkersView ?? _impl.GetWorkersView;
        _hasMachinesReadAccessAsync = hasMachinesReadAccessAsync ?? _impl.HasMachinesReadAccessAsync;
        _hasWorkersReadAccessAsync = hasWorkersReadAccessAsync ?? _impl.HasWorkersReadAccessAsync;
    }

    public ITimeRegistrationView GetTimeworkView() => _getTimeworkView();
    public IMachinesView GetMachinesView() => _getMachinesView();
    public IWorkersView GetWorkersView() => _getWorkersView();
    public Task<bool> HasMachinesReadAccessAsync() => _hasMachinesReadAccessAsync();
    public Task<bool> HasWorkersReadAccessAsync() => _hasWorkersReadAccessAsync();

    /// <summary>
    /// Declares no members, so every fallback lands on the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IHoursResourcesViewCommand;
}
