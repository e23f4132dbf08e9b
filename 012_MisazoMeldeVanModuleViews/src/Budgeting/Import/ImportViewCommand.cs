/*
 * Adapts an import view's command contract into a class where a caller can replace any of the five
 * operations with its own delegate. Any operation left null falls back to the interface's own
 * default member. Each public method only forwards to the delegate chosen in the constructor, so
 * the behaviour of an instance is fixed once it is built.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;
using Microsoft.OpenApi;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

public class ImportViewCommand : IImportViewCommand
{
    private readonly Func<IList<BudgetImportItem>, Task> _importAsync;
    private readonly Func<IImportMappingView> _getImportMappingView;
    private readonly Func<List<BudgetImportItem>, string[], Task> _evaluateAsync;
    private readonly Action _raiseBudgetChanged;
    private readonly Func<Task<IOpenApiSchema>> _getBudgetSchemaAsync;

    /// <summary>
    /// This field is typed as the interface so that the empty nested class exposes the interface's
    /// default members. The initializer runs before the constructor body, so the fallbacks bound
    /// below never bind to a null target.
    /// </summary>
    private readonly IImportViewCommand _impl = new DefaultImplementation();

    public ImportViewCommand(Func<IList<BudgetImportItem>, Task>? importAsync = null,
        Func<IImportMappingView>? getImportMappingView = null,
        Func<List<BudgetImportItem>, string[], Task>? evaluateAsync = null,
        Action? raiseBudgetChanged = null,
        Func<Task<IOpenApiSchema>>? getBudgetSchemaAsync = null)
    {
        _importAsync = importAsync ?? _impl.ImportAsync;
        _getImportMappingView = getImportMappingView ?? _impl.GetImportMappingView;
        _evaluateAsync = evaluateAsync ?? _impl.EvaluateAsync;
        _raiseBudgetChanged = raiseBudgetChanged ?? _impl.RaiseBudgetChanged;
        _getBudgetSchemaAsync = getBudgetSchemaAsync ?? _impl.GetBudgetSchemaAsync;
    }

    public Task ImportAsync(IList<BudgetImportItem> items)
        => _importAsync(items);

    public IImportMappingView GetImportMappingView()
        => _getImportMappingView();

    public Task EvaluateAsync(List<BudgetImportItem> items, string[] identities)
        => _evaluateAsync(items, identities);

    public void RaiseBudgetChanged()
        => _raiseBudgetChanged();

    public Task<IOpenApiSchema> GetBudgetSchemaAsync()
        => _getBudgetSchemaAsync();

    private class DefaultImplementation : IImportViewCommand
    {
    }
}
