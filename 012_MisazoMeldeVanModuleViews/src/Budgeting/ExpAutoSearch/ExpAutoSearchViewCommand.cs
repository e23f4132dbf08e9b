/*
 * Adapts up to eight optional delegates to the IExpAutoSearchViewCommand contract for the
 * experience auto-search view. For each member, the constructor keeps the passed delegate or binds
 * the contract's own body on a private default instance, and stores the result in a readonly
 * field. Each public member forwards its arguments to that field, so the view sees the presenter's
 * results, tasks and exceptions unchanged.
 */
using System;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ExpAutoSearchViewCommand : IExpAutoSearchViewCommand
{
    /// <summary>
    /// Has no members of its own so that it takes on the contract's default bodies, giving the
    /// fallback delegates an object to bind to.
    /// </summary>
    private class DefaultImplementation : IExpAutoSearchViewCommand { }
    /// <summary>
    /// Interface-typed so the default members resolve through it; being a field initializer, it is
    /// set before the constructor body uses it.
    /// </summary>
    private readonly IExpAutoSearchViewCommand _impl = new DefaultImplementation();

    private readonly Func<List<ExperienceCalculation>, Task<List<Resource>>> _getPotentialDisabledProjectResourcesAsync;
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _checkRight;
    private readonly Func<Budget, List<Budget>, Task> _budgetChangedAsync;
    private readonly Func<Task> _searchAsync;
    private readonly Func<BudgetExperience, Task> _setBudgetDataAsync;
    private readonly Func<Task<List<ProjectLookupItem>>> _getProjectsAsync;
    private readonly Func<Guid, Task<IPostnrEditorView>> _getPostnrEditorAsync;

    public ExpAutoSearchViewCommand(
        Func<List<ExperienceCalculation>, Task<List<Resource>>>? getPotentialDisabledProjectResourcesAsync = null,
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? checkRight = null,
        Func<Budget, List<Budget>, Task>? budgetChangedAsync = null,
        Func<Task>? searchAsync = null,
        Func<BudgetExperience, Task>? setBudgetDataAsync = null,
        Func<Task<List<ProjectLookupItem>>>? getProjectsAsync = null,
        Func<Guid, Task<IPostnrEditorView>>? getPostnrEditorAsync = null)
    {
        _getPotentialDisabledProjectResourcesAsync = getPotentialDisabledProjectResourcesAsync ?? _impl.GetPotentialDisabledProjectResourcesAsync;
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        // CheckRight is the only synchronous member; with no delegate, the answer for any Right
        // comes from the contract's body.
        _checkRight = checkRight ?? _impl.CheckRight;
        _budgetChangedAsync = budgetChangedAsync ?? _impl.BudgetChangedAsync;
        _searchAsync = searchAsync ?? _impl.SearchAsync;
        _setBudgetDataAsync = setBudgetDataAsync ?? _impl.SetBudgetDataAsync;
        _getProjectsAsync = getProjectsAsync ?? _impl.GetProjectsAsync;
        _getPostnrEditorAsync = getPostnrEditorAsync ?? _impl.GetPostnrEditorAsync;
    }

    public Task<List<Resource>> GetPotentialDisabledProjectResourcesAsync(List<ExperienceCalculation> calcs) => _getPotentialDisabledProjectResourcesAsync(calcs);
    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool CheckRight(Right right) => _checkRight(right);
    /// <summary>
    /// Passes the focused budget and the selection list on as given, so the delegate receives the
    /// same list instance the view holds.
    /// </summary>
    public Task BudgetChangedAsync(Budget focused, List<Budget> selected) => _budgetChangedAsync(focused, selected);
    public Task SearchAsync() => _searchAsync();
    public Task SetBudgetDataAsync(BudgetExperience budgetExperience) => _setBudgetDataAsync(budgetExperience);
    public Task<List<ProjectLookupItem>> GetProjectsAsync() => _getProjectsAsync();
    /// <summary>
    /// The projectId is passed through untouched; the delegate alone decides which editor view the
    /// Task yields.
    /// </summary>
    public Task<IPostnrEditorView> GetPostnrEditorAsync(Guid projectId) => _getPostnrEditorAsync(projectId);
}
