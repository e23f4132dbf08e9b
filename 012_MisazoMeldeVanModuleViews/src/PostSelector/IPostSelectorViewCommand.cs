/*
 * Defines the post selector's command contract; its default members build a new postnr editor with
 * its own command, and a budget comparer over an empty schema list.
 */
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.PostSelector;

[DelegatingContractImplementation]
public interface IPostSelectorViewCommand : ICommand
{
    IPostnrEditorView GetPostnrEditor() => new PostnrEditorView(new PostnrEditorViewCommand());
    Task<BudgetComparer> GetBudgetComparerAsync() => Task.FromResult(new BudgetComparer(new List<PostNrSchema>()));
}
