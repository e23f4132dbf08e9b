using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings;

/// <summary>
/// The page asks nothing of a presenter: the contract has no members.
/// </summary>
[DelegatingContractImplementation]
public interface IGeneralSettingsViewCommand : ICommand
{
}
