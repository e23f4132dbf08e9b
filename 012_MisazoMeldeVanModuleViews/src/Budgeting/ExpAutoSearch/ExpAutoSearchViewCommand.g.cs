using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

[DelegatingContractImplementation]
public partial interface IExpAutoSearchViewCommand : ICommand
{
    /// <summary>
    /// Gets potential project resources to disable based on the calculation results
    /// </summary>
    /// <param name="calcs">Combined calculations from budgets and erp costing</param>
    /// <returns>List of resources that would be disabled</returns>
    public Task<List<Resource>> GetPotentialDisabledProjectResourcesAsync(List<ExperienceCalculation> calcs) => Task.FromResult(new List<Resource>());

    public Task ViewReadyAsync() => Task.CompletedTask;

    public bool CheckRight(Right right) => false;

    public Task BudgetChangedAsync(Budget focused, List<Budget> selected) => Task.CompletedTask;

    public Task SearchAsync() => Task.CompletedTask;

    public Task SetBudgetDataAsync(BudgetExperience budgetExperience) => Task.CompletedTask;

    public Task<List<ProjectLookupItem>> GetProjectsAsync() => Task.FromResult(new List<ProjectLookupItem>());

    public Task<IPostnrEditorView> GetPostnrEditorAsync(Guid projectId) => Task.FromResult<IPostnrEditorView>(new PostnrEditorView(new PostnrEditorViewCommand()));
}
