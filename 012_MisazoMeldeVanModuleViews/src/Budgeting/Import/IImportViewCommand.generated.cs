/*
 * Declares the budget import command contract with a default body for each member, so an
 * implementer supplies only the members it needs. The defaults do no work: the tasks finish at
 * once, the budget event raise is empty, and the schema is a new blank one.
 */
namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

[global::Misazo.MeldeVan.Generator.DelegatingContractImplementation]
public interface IImportViewCommand : global::Misazo.MeldeVan.CompositeUI.Presentation.ICommand
{
    public global::System.Threading.Tasks.Task ImportAsync(global::System.Collections.Generic.IList<global::Misazo.MeldeVan.Domain.Custom.BudgetImportItem> items) => global::System.Threading.Tasks.Task.CompletedTask;

    /// <summary>
    /// The default builds a new mapping view, with its own new command, on every call, so callers
    /// never share a view.
    /// </summary>
    public global::Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping.IImportMappingView GetImportMappingView()
        => new global::Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping.ImportMappingView(new global::Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping.ImportMappingViewCommand());

    public global::System.Threading.Tasks.Task EvaluateAsync(global::System.Collections.Generic.List<global::Misazo.MeldeVan.Domain.Custom.BudgetImportItem> items, string[] identities) => global::System.Threading.Tasks.Task.CompletedTask;

    public void RaiseBudgetChanged()
    {
    }

    public global::System.Threading.Tasks.Task<global::Microsoft.OpenApi.IOpenApiSchema> GetBudgetSchemaAsync()
        => global::System.Threading.Tasks.Task.FromResult<global::Microsoft.OpenApi.IOpenApiSchema>(new global::Microsoft.OpenApi.OpenApiSchema());
}
