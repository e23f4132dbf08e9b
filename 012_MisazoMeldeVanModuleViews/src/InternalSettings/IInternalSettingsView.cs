using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.InternalSettings
{
    /// <summary>
    /// Lists the program's built-in settings, name and value.
    /// </summary>
    public interface IInternalSettingsView : IViewWithCommand<IInternalSettingsViewCommand>
    {
    }
}
