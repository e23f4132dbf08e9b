/*
 * Contract for the post number levels view: the factory takes a project id, an optional addition
 * id and a disableEvents flag, and the view accepts a tree, a schema and type lists.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

public delegate IPresenter<IPostnrLevelsView> PostnrLevelsFactory(
	Guid projectId,
	Guid? additionId,
	bool disableEvents
);

public interface IPostnrLevelsView : IViewWithCommand<IPostnrLevelsViewCommand>, IView
{
	PostnrChapterTree ChapterTree { set; }

	PostNrSchema Schema { get; set; }

	List<ListItem> PostnrTypes { set; }

	/// <summary>
	/// A Func event: with several handlers, only the last one's Guid is returned.
	/// </summary>
	event Func<Guid> GetSelectedChapterId;

	void TableEditable(bool stat);

	void ShowError(string msg, string title = null);

	Task SetAdditionAsync(Addition addition);

	void SetMode(bool readOnly, bool allowFullEdit);
}
