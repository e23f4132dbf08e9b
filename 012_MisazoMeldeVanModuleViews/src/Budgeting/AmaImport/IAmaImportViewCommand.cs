/*
 * Declares the budget import view's command contract with default bodies: a fresh mapping view, a
 * no-op import and change notice, an empty schema and no rich-text factory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImport
{
    [DelegatingContractImplementation]
    public interface IAmaImportViewCommand : ICommand
    {
        /// <summary>
        /// Every call builds a new view and command, so no view is shared between callers.
        /// </summary>
        IAmaImportMappingView GetImportMappingView() => new AmaImportMappingView(new AmaImportMappingViewCommand());

        Task ImportAsync(List<BudgetImportItem> items) => Task.CompletedTask;

        void RaiseBudgetChanged()
        {
        }

        Task<IOpenApiSchema> GetBudgetSchemaAsync() => Task.FromResult<IOpenApiSchema>(new Microsoft.OpenApi.OpenApiSchema());

        /// <summary>
        /// Callers of the default contract receive null and must handle it.
        /// </summary>
        IRichTextControllerFactory GetRichTextFactory() => null;
    }
}
