using MediatR;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

/// <summary>
/// Looks up experience (posts with the same or a similar work code, with their calculations) for
/// the budget posts the budget screen has focused or selected. The budget screen applies what the
/// view hands back through ApplyExpToPost.
/// </summary>
public class ExpAutoSearchPresenter : Presenter<IExpAutoSearchView>
{
    private readonly Project _project;
    private readonly UserPermission _userPermission;
    private readonly IMediator _mediator;
    private readonly PostnrEditorFactory _postnrEditorFactory;
    private Budget _focused;
    private List<Budget> _selected;

    public ExpAutoSearchPresenter(Project project, Budget focused, List<Budget> selected, UserPermission userPermission,
        IExpAutoSearchView view, IMediator mediator, IEventAggregator events, PostnrEditorFactory postnrEditorFactory)
        : base(view)
    {
        _project = project;
        _focused = focused;
        _selected = selected;
        _userPermission = userPermission;
        _mediator = mediator;
        _postnrEditorFactory = postnrEditorFactory;

        // A post filled from a description template gets a new work code, so the search runs again.
        View.DisposeWith(events.SubscribeTask<RefreshExpAutoSearch>(SearchAsync));

        View.WithCommand(new ExpAutoSearchViewCommand(
            GetPotentialDisabledProjectResourcesAsync,
            ViewReadyAsync,
            CheckRight,
            BudgetChangedAsync,
            SearchAsync,
            SetBudgetDataAsync,
            GetProjectsAsync,
            GetPostnrEditorAsync));
    }

    private Task ViewReadyAsync()
    {
        // Applying experience writes calculations to the posts.
        View.SetMenu(CheckRight(Right.ProjectBudgetCalculations));
        return SearchAsync();
    }

    private bool CheckRight(Right right) => _userPermission.HasWriteRight(right);

    private Task BudgetChangedAsync(Budget focused, List<Budget> selected)
    {
        _focused = focused;
        _selected = selected;
        return SearchAsync();
    }

    /// <summary>
    /// With a project chosen in the view, the selected posts' work codes are looked up in that
    /// project, within the chosen chapter; without one, posts similar to the focused post are
    /// looked up across priority projects.
    /// </summary>
    private async Task SearchAsync()
    {
        View.Budgets = await _mediator.Send(new ExperienceSearch(View.ProjectId, _selected, _focused,
            ChapterKeys(View.SelectedChapter), _project.Id));
    }

    /// <summary>
    /// The chosen chapter with its subchapters; the search reads the all-posts and without-chapter
    /// ids itself. No chosen chapter means all posts.
    /// </summary>
    private static Guid[] ChapterKeys(SelectedChapterArgs chapter) =>
        chapter == null ? [PostnrChapter.AllPostsId] : [chapter.ChapterId, .. chapter.Children];

    private Task SetBudgetDataAsync(BudgetExperience budgetExperience) =>
        _mediator.Send(new LoadBudgetExperience(budgetExperience));

    private Task<List<ProjectLookupItem>> GetProjectsAsync() => _mediator.Send(new GetProjectLookupItems());

    private Task<IPostnrEditorView> GetPostnrEditorAsync(Guid projectId) =>
        Task.FromResult(_postnrEditorFactory(projectId).View);

    private async Task<List<Resource>> GetPotentialDisabledProjectResourcesAsync(List<ExperienceCalculation> calcs)
    {
        // The handler gives null when none of the calculations' resources has a parent.
        return await _mediator.Send(new GetPotentialDisabledProjectResources(_project.Id) { ExpCalculations = calcs }) ?? [];
    }
}
