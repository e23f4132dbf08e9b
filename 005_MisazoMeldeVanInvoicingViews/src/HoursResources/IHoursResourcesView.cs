using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.HoursResources;

/// <summary>
/// The hours register: time registrations, machines and workers on tabs.
/// </summary>
public interface IHoursResourcesView : IViewWithCommand<IHoursResourcesViewCommand>
{
}
