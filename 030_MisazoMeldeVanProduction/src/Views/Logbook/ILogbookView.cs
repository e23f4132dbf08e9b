/*
 * Combines a command-accepting view with the base view contract and adds no members of its own.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Production.Views.Logbook;

public interface ILogbookView : IViewWithCommand<ILogbookViewCommand>, IView
{
}
