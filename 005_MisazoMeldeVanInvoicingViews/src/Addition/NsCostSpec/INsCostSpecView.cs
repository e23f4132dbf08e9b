using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec;

/// <summary>
/// A cost specification form (NS 8406) shown for one addition.
/// </summary>
public interface INsCostSpecView : IViewWithCommand<INsCostSpecViewCommand>, IAddition
{
}
