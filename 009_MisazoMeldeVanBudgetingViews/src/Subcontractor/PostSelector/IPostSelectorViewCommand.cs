/*
 * Declares the commands the post selector view can call, with a default body for every member
 * declared here, so an implementer overrides only what it needs. Each default returns a finished
 * task or a freshly built object and reads no outside state.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Shared;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;

[DelegatingContractImplementation]
public interface IPostSelectorViewCommand : ICommand
{
    IPostnrEditorView GetPostnrEditor()
    {
        return new PostnrEditorView(new PostnrEditorViewCommand());
    }

    /// <summary>
    /// The given budgets are ignored, and callers get an empty result at once.
    /// </summary>
    Task<SaveSelectedPostsResult> PostsSelectedAsync(List<TenderBudget> tenderBudgets)
    {
        return Task.FromResult(new SaveSelectedPostsResult());
    }

    Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return Task.FromResult(new BudgetComparer([]));
    }

    Task<List<TenderBudget>> GetTenderBudgetsAsync()
    {
        return Task.FromResult(new List<TenderBudget>());
    }
}
