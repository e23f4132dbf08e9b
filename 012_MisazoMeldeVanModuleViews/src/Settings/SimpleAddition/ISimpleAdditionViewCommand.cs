using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface ISimpleAdditionViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Task SaveDefaultProjectSettingsAsync() => Task.CompletedTask;
}
