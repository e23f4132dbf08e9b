/*
 * Defines a cost group settings view. The full list is read and written through one property,
 * while the current item and the selection are read-only, so only the view supplies them.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.CostGroup;

public delegate IPresenter<ICostGroupView> CostGroupFactory();

/// <summary>
///     Definition for a CostGroup view. 
/// </summary>
public interface ICostGroupView : IViewWithCommand<ISettingsCostGroupViewCommand>
{
    #region Setter and Getter

    List<Domain.Entities.CostGroup> CostGroups { get; set; }
    Domain.Entities.CostGroup        CurrentCostGroup   { get; }
    List<Domain.Entities.CostGroup> SelectedCostGroups { get; }
    /// <summary>
    /// The title parameter is optional and defaults to null.
    /// </summary>
    void ShowWarning(string msg, string? title = null);

    #endregion
}
