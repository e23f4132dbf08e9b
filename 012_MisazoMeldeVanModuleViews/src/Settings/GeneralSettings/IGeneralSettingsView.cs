/*
 * Defines a general settings view. The presenter writes the settings model and the list of
 * selectable cultures, while the default project settings can also be read back, since only that
 * property has a getter.
 */
using System.Collections.Generic;
using System.Globalization;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

public delegate IPresenter<IGeneralSettingsView> GeneralSettingsFactory();

public interface IGeneralSettingsView : IViewWithCommand<IGeneralSettingsViewCommand>
{
    SettingsModel          MeldeVanSettings   { set; }
    DefaultProjectSettings ProjectSettings  { get; set; }
    List<CultureInfo>      SupportedCultures { set; }
}
