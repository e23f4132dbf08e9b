namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

/// <summary>
/// The contract has no members, so this implementation has nothing to delegate.
/// </summary>
public class GeneralSettingsViewCommand : IGeneralSettingsViewCommand;
