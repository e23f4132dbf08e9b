/*
 * Adapts delegates to the post selector command contract. Each operation calls the delegate given
 * to the constructor, or, when none was given, the contract's own default through a private empty
 * implementation.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector;

public class PostSelectorViewCommand : IPostSelectorViewCommand
{
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    private readonly IPostSelectorViewCommand _impl = new DefaultImplementation();

    public PostSelectorViewCommand(Func<IPostnrEditorView> getPostnrEditor = null, Func<Task<BudgetComparer>> getBudgetComparerAsync = null)
    {
        // The _impl field initializer runs before this body, so the defaults can be bound here as
        // method groups.
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public IPostnrEditorView GetPostnrEditor()
    {
        return _getPostnrEditor();
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _getBudgetComparerAsync();
    }

    private class DefaultImplementation : IPostSelectorViewCommand
    {
    }
}
