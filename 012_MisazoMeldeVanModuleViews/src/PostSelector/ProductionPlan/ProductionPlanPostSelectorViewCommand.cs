/*
 * Adapts three delegates to the production-plan post selector command. View ready, postnr editor
 * lookup and budget comparer lookup each forward to the delegate given to the constructor, or to
 * the contract's default through a private empty implementation when that delegate is null.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;

public class ProductionPlanPostSelectorViewCommand : IProductionPlanPostSelectorViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    private readonly IProductionPlanPostSelectorViewCommand _impl = new DefaultImplementation();

    public ProductionPlanPostSelectorViewCommand(Func<Task>? viewReadyAsync = null, Func<IPostnrEditorView> getPostnrEditor = null, Func<Task<BudgetComparer>> getBudgetComparerAsync = null)
    {
        // The _impl initializer has already run, so unset hooks bind to the defaults; without a
        // view-ready delegate, the hook completes at once.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public IPostnrEditorView GetPostnrEditor()
    {
        return _getPostnrEditor();
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _getBudgetComparerAsync();
    }

    private class DefaultImplementation : IProductionPlanPostSelectorViewCommand
    {
    }
}
