/*
 * Defines a work code settings view that holds read-write lists of users and standards and a
 * license count. It also has methods to show an error with an optional title and to set the view
 * up for a product market.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Settings.WorkCodes;

public delegate IPresenter<IWorkCodeView> WorkCodeFactory();

/// <summary>
///     Definition for a WorkCode view. 
/// </summary>
public interface IWorkCodeView : IViewWithCommand<ISettingsWorkCodeViewCommand>
{
    #region Setter and Getter

    List<User>     Users      { get; set; }
    List<Standard> Standards  { get; set; }
    int            Licenses   { get; set; }
    void ShowError(string msg, string? title = null);
    void SetupMarket(ProductMarket market);

    #endregion
}
