/*
 * Contract for the post number chapter editor. The factory binds a project and optionally an
 * addition and a revision; the view then receives chapters, revision and data through setters and
 * async Set/Refresh calls, and reports chapter selection, key presses, new budget rows and moves
 * through events.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostnrEditor;

/// <summary>
/// additionId and revision both default to null, so a call with only a project id is valid.
/// </summary>
public delegate IPresenter<IPostnrEditorView> PostnrEditorFactory(
	Guid projectId,
	Guid? additionId = null,
	Revision revision = null
);
public interface IPostnrEditorView : IViewWithCommand<IPostnrEditorViewCommand>, IView
{
	/// <summary>
	/// The editor can be switched off as a whole, for example while an addition is chosen.
	/// </summary>
	bool Enabled { get; set; }

	bool ReadOnly { set; }

	bool TreeLoaded { get; set; }

	Revision Revision { get; set; }

	List<PostnrChapter> Chapters { set; }
	PostnrChapterTree ChapterTree { get; }

	event EventHandler<ChapterSelectedArgs> ChapterSelected;

	event Action<bool> RaiseBudgetListChangedEvents;

	event EventHandler<KeyEventArgs> ChapterKeyDown;

	/// <summary>
	/// The event returns a value, so with several handlers a multicast invocation yields only the
	/// last handler's answer.
	/// </summary>
	event Func<Guid?[], bool> HasBudgets;

	event EventHandler<AddBudgetRowArgs> AddBudgetRow;

	event EventHandler<MovePostArgs> MovePost;

	void BestFit();

	void BudgetLocked();

	PostnrChapter GetCurrentChapter();

	void SelectNodeByChapter(PostnrChapter chapter);

	void Reset();

	bool SelectFirstNode();

	void DisableTree(bool stat);

	void ShowError(string msg, string title = null);

	void ShowWarning(string msg, string title = null);

	Task SetAdditionAsync(Addition addition);

	void SetRevision(Revision revision);

	Task SetProjectAsync(Guid projectId);

	Task RefreshDataAsync();

	void SetPostsToMove(List<Budget> list);
}
