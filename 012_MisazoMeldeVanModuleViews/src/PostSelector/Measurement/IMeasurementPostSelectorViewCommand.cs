using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface IMeasurementPostSelectorViewCommand : ICommand
{
    public IPostnrEditorView GetPostnrEditor() => default!;

    public Task<BudgetComparer> GetBudgetComparerAsync() => Task.FromResult<BudgetComparer>(default!);
}
