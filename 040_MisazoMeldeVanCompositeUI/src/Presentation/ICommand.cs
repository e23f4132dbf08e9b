namespace Misazo.MeldeVan.CompositeUI.Presentation;

/// <summary>
/// Marker for the command objects a presenter hands to its view.
/// </summary>
public interface ICommand
{
}
