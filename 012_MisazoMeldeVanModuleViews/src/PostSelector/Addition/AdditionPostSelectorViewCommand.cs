/*
 * Turns three optional delegates into an IAdditionPostSelectorViewCommand. A null delegate falls
 * back to the interface's default member through a private DefaultImplementation. Each public
 * method just invokes the delegate chosen in the constructor.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Addition;

public class AdditionPostSelectorViewCommand : IAdditionPostSelectorViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    /// <summary>
    /// DefaultImplementation declares no members, so every call on _impl runs an interface default
    /// body; the class only compiles because each member has one.
    /// </summary>
    private readonly IAdditionPostSelectorViewCommand _impl = new DefaultImplementation();

    public AdditionPostSelectorViewCommand(Func<Task> viewReadyAsync = null,
        Func<IPostnrEditorView> getPostnrEditor = null, Func<Task<BudgetComparer>> getBudgetComparerAsync = null)
    {
        // Method groups on _impl are bound here, so a null argument is replaced once, at
        // construction, rather than on each call.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public IPostnrEditorView GetPostnrEditor() => _getPostnrEditor();

    public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

    private class DefaultImplementation : IAdditionPostSelectorViewCommand
    {
    }
}
