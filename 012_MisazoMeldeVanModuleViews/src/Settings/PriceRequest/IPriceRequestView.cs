/*
 * Defines a price request settings view with one read-write settings object; its factory returns
 * the concrete Presenter type rather than IPresenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.PriceRequest;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface IPriceRequestView : IViewWithCommand<ISettingsPriceRequestViewCommand>
{
    PriceRequestSettings PriceRequest { get; set; }
}

public delegate Presenter<IPriceRequestView> PriceRequestFactory();
