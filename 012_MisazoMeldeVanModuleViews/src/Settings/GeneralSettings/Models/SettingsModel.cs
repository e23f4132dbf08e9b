/*
 * Holds the culture and high-DPI mode as bindable properties, copying both from the settings once
 * at construction. Later setter calls go through SetField and do not read the settings again.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.Models
{
    public class SettingsModel : NotifyPropertyChanged
    {
        private string? _culture;
        private MeldeVanSettings.HighDpiMode _dpiMode;

        public SettingsModel(IMeldeVanSettings settings)
        {
            Culture = settings.Culture;
            DpiMode = settings.DpiMode;
        }

        public string? Culture
        {
            get => _culture;
            set => SetField(ref _culture, value);
        }

        public MeldeVanSettings.HighDpiMode DpiMode
        {
            get => _dpiMode;
            set => SetField(ref _dpiMode, value);
        }
    }
}
