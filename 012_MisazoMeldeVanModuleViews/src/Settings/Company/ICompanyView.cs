/*
 * Defines a settings view that exposes one read-write company entity, and a factory delegate that
 * returns its presenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.Company;

public delegate IPresenter<ICompanyView> CompanyFactory();

/// <summary>
/// Interface for a view. 
/// </summary>
public interface ICompanyView : IViewWithCommand<ICompanyViewCommand>
{
    Domain.Entities.Company Company { get; set; }
}
