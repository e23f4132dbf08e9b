/*
 * Wraps two optional delegates as an IMeasurementPostSelectorViewCommand. When either is null, it
 * falls back to the interface defaults through an empty private DefaultImplementation. Each public
 * method only invokes the delegate fixed in the constructor.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

public class MeasurementPostSelectorViewCommand : IMeasurementPostSelectorViewCommand
{
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    /// <summary>
    /// The nested class has no members of its own, so _impl's methods are the interface defaults; a
    /// null constructor argument is replaced by them once.
    /// </summary>
    private readonly IMeasurementPostSelectorViewCommand _impl = new DefaultImplementation();

    public MeasurementPostSelectorViewCommand(Func<IPostnrEditorView> getPostnrEditor = null,
        Func<Task<BudgetComparer>> getBudgetComparerAsync = null)
    {
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public IPostnrEditorView GetPostnrEditor() => _getPostnrEditor();
    public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

    private class DefaultImplementation : IMeasurementPostSelectorViewCommand
    {
    }
}
