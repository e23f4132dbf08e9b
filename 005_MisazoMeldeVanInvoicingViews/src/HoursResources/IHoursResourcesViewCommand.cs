/*
 * Declares what the hours-and-resources view asks of its command, with a default body for each
 * member. Each view getter builds a new subview with a layout manager over "layout.txt", a no-op
 * serializer and that subview's own default command. Both access checks return false.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Invoicing.Views.TimeRegistration;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Extensions;
using Misazo.MeldeVan.ResourceBank.Views.Machines;
using Misazo.MeldeVan.ResourceBank.Views.Workers;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

[LocalizationContext<Invoicing.Properties.Resources>]
[DelegatingContractImplementation]
public interface IHoursResourcesViewCommand : ICommand
{

    public ITimeRegistrationView GetTimeworkView() => new TimeRegistrationView(
        new LayoutManager("layout.txt", new NoOpJsonSerializer()),
        new TimeRegistrationViewCommand()
    );

    public IMachinesView GetMachinesView() => new MachinesView(
        new LayoutManager("layout.txt", new NoOpJsonSerializer()),
        new MachinesViewCommand()
    );

    public IWorkersView GetWorkersView() =>
        new WorkersView(new LayoutManager("layout.txt", new NoOpJsonSerializer()),
            new WorkersViewCommand());

    /// <summary>
    /// Because access is denied by default, the machines and workers tabs end up disabled unless an
    /// implementation grants access.
    /// </summary>
    public Task<bool> HasMachinesReadAccessAsync() => Task.FromResult(false);
    public Task<bool> HasWorkersReadAccessAsync() => Task.FromResult(false);
}
