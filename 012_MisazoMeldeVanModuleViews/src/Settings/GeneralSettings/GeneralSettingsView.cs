/*
 * Shows the application settings and the default project settings in two bound groups, and fills
 * the pickers for culture, DPI mode, measurement status and addition type. Callers hand in the
 * models through the setters. Editor changes go through the binding sources into those objects.
 * Any property change on the settings model raises the restart notice, whichever property changed.
 */
using System.Globalization;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

/// <summary>
/// Binds the application settings model and the project defaults to editors; the presenter saves
/// what the bindings change.
/// </summary>
public partial class GeneralSettingsView : UserControlEx, IGeneralSettingsView
{
    private IGeneralSettingsViewCommand _command;

    public void WithCommand(IGeneralSettingsViewCommand command) => _command = command;

    public SettingsModel MeldeVanSettings
    {
        set
        {
            bindSrcSettings.DataSource = value;
            // Culture and DPI mode are applied when the program starts.
            value.PropertyChanged += (_, _) => ShowInfo(Resources.RestartRequired);
        }
    }

    public DefaultProjectSettings ProjectSettings
    {
        // Returns null when the binding source holds no DefaultProjectSettings, for instance
        // before the setter has run.
        get => bindSrcProjectSettings.DataSource as DefaultProjectSettings;
        set => bindSrcProjectSettings.DataSource = value;
    }

    /// <summary>
    /// The lookup's list is replaced each time this is set; there is no getter.
    /// </summary>
    public List<CultureInfo> SupportedCultures { set => lookUpCulture.Properties.DataSource = value; }

    public GeneralSettingsView(IGeneralSettingsViewCommand command)
    {
        // Set here as well, so the field holds a command even if WithCommand is never called.
        _command = command;
        InitializeComponent();

        groupSettings.Text = Resources.GeneralSettings;
        groupProjectSettings.Text = Infrastructure.Properties.Resources.DefaultProjectSettings;
        cmbDpiMode.Properties.Items.AddRange(Enum.GetValues<MeldeVanSettings.HighDpiMode>().Distinct().ToArray()); // the alias DpiUnaware lists Unaware once
        cmbMeasurementStatus.ShowListItems(MeasurementStatus.None.ToListItem(true));
        cmbAdditionType.ShowListItems(AdditionType.None.ToListItem(true));
    }
}
