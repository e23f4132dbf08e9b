/*
 * Holds editable diagnostics settings copied from IMeldeVanSettings. Every setter goes through
 * SetField from the NotifyPropertyChanged base.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Settings.Diagnostics.Models;

public class SettingsModel : NotifyPropertyChanged
{
    private string _culture;
    private bool _sendErrorReports;
    private bool _sendUsageStatistics;

    /// <summary>
    /// Values are copied once. This class writes no later edits back to settings.
    /// </summary>
    public SettingsModel(IMeldeVanSettings settings)
    {
        Culture = settings.Culture;
        SendErrorReports = settings.SendErrorReports;
        SendUsageStatistics = settings.SendUsageStatistics;
    }

    public string Culture
    {
        get => _culture;
        set => SetField(ref _culture, value);
    }

    public bool SendErrorReports
    {
        get => _sendErrorReports;
        set => SetField(ref _sendErrorReports, value);
    }

    public bool SendUsageStatistics
    {
        get => _sendUsageStatistics;
        set => SetField(ref _sendUsageStatistics, value);
    }
}
