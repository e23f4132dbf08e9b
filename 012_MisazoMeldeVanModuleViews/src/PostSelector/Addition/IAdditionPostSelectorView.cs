/*
 * Specializes the post selector for additions: its factory takes a Project entity, and WithCommand
 * attaches an addition-specific command.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Addition;

public delegate IPresenter<IAdditionPostSelectorView> AdditionPostSelectorFactory(Project project);

public interface IAdditionPostSelectorView : IPostSelectorView
{
	void WithCommand(IAdditionPostSelectorViewCommand command);
}
