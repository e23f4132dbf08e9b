/*
 * Defines a diagnostics settings view whose three members are all write-only. The presenter pushes
 * in a settings model and two policies as raw byte arrays, and cannot read any of them back.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.Diagnostics;

public delegate IPresenter<IDiagnosticsView> DiagnosticsFactory();

/// <summary>
///     Definition for a Diagnostics view.
/// </summary>
public interface IDiagnosticsView : IViewWithCommand<IDiagnosticsViewCommand>
{
    #region Setter and Getter

    SettingsModel Settings                     { set; }
    byte[]        UsageStatisticsPolicy        { set; }
    byte[]        ErrorReportingPolicy         { set; }
    

    #endregion
}
