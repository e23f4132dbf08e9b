using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Connected;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module;

/// <summary>
/// The program's built-in settings (Config.Net, defaults unless a store overrides them): one
/// object answers every settings interface of the parts, and the container registers it as each.
/// </summary>
public interface IInternalSettings : IInfrastructureSettings, IActiveDirectorySettings, IModuleSettings, IConnectedSettings, IControlsSettings
{
}
