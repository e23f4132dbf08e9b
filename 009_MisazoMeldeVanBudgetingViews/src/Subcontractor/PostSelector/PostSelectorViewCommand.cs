/*
 * Implements IPostSelectorViewCommand as a set of optional delegates. Each operation the caller
 * supplies is used as given, and each one left null falls back to the interface's default body
 * through a private empty implementation. Every public method forwards its call and arguments to
 * the bound delegate.
 */
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;

public class PostSelectorViewCommand : IPostSelectorViewCommand
{
    /// <summary>
    /// The field is typed as the interface because default interface members can only be called
    /// through that type. Field initializers run before the constructor body, so this is already
    /// set when the fallbacks are bound.
    /// </summary>
    private readonly IPostSelectorViewCommand _impl = new DefaultImplementation();
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<List<TenderBudget>, Task<SaveSelectedPostsResult>> _postsSelectedAsync;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    private readonly Func<Task<List<TenderBudget>>> _getTenderBudgetsAsync;

    public PostSelectorViewCommand(Func<IPostnrEditorView>? getPostnrEditor = null, Func<List<TenderBudget>, Task<SaveSelectedPostsResult>>? postsSelectedAsync = null, Func<Task<BudgetComparer>>? getBudgetComparerAsync = null, Func<Task<List<TenderBudget>>>? getTenderBudgetsAsync = null)
    {
        // The method group binds to _impl here, so later calls go straight to the stored delegate.
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _postsSelectedAsync = postsSelectedAsync ?? _impl.PostsSelectedAsync;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
        _getTenderBudgetsAsync = getTenderBudgetsAsync ?? _impl.GetTenderBudgetsAsync;
    }
          
    public IPostnrEditorView GetPostnrEditor()
    {
        return _getPostnrEditor();
    }

    public Task<SaveSelectedPostsResult> PostsSelectedAsync(List<TenderBudget> tenderBudgets)
    {
        return _postsSelectedAsync(tenderBudgets);
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _getBudgetComparerAsync();
    }

    public Task<List<TenderBudget>> GetTenderBudgetsAsync()
    {
        return _getTenderBudgetsAsync();
    }

    /// <summary>
    /// This declares no members, so every call reaches the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IPostSelectorViewCommand;
}
