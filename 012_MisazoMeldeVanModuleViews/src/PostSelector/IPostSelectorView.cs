/*
 * Shared dialog contract for post selectors: a settable Budget list, a settable DialogResult and a
 * PostsSelected event; the addition, measurement and production plan selectors all extend it.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector;

public interface IPostSelectorView : IViewWithCommand<IPostSelectorViewCommand>, IView, IDialog
{
	List<Budget> Budgets { get; set; }

	DialogResult DialogResult { get; set; }

	event EventHandler<PostsSelectedArgs> PostsSelected;
}
