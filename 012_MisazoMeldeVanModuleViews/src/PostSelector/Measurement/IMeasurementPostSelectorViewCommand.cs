using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

/// <summary>
/// The measurement post selector asks only what every post selector asks; the members and their
/// defaults come from IPostSelectorViewCommand.
/// </summary>
public interface IMeasurementPostSelectorViewCommand : IPostSelectorViewCommand, ICommand;
