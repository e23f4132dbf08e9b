/*
 * Defines a risk settings view. The full risk list is read and written through one property, while
 * the current risk and the selected risks are read-only and come from the view.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

/// <summary>
/// Interface for a view.
/// </summary>
public interface IRiskView : IViewWithCommand<IRiskViewCommand>
{
    #region Setter and Getter - public properties
    
    List<Domain.Entities.Risk> Risks          { get; set; }
    Domain.Entities.Risk        CurrentRisk    { get; }
    List<Domain.Entities.Risk> SelectedRisks  { get; }
    
    #endregion
}

public delegate IPresenter<IRiskView> RiskFactory();
