/*
 * Implements the budget import view's command contract by forwarding each call to a delegate
 * chosen at construction. Any delegate passed as null is replaced by the interface's own default
 * body, bound through a private helper instance, so only the operations a caller wants to change
 * need supplying. Each public method then just invokes its stored delegate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;
using Misazo.MeldeVan.Text;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImport
{
    public class AmaImportViewCommand : IAmaImportViewCommand
    {
        private readonly Func<IAmaImportMappingView> _getImportMappingView;
        private readonly Func<List<BudgetImportItem>, Task> _importAsync;
        private readonly Action _raiseBudgetChanged;
        private readonly Func<Task<IOpenApiSchema>> _getBudgetSchemaAsync;
        private readonly Func<IRichTextControllerFactory> _getRichTextFactory;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor binds fallbacks to it; the field is typed as the interface because
        /// default interface members can only be reached through an interface reference.
        /// </summary>
        private readonly IAmaImportViewCommand _impl = new DefaultImplementation();

        public AmaImportViewCommand(Func<IAmaImportMappingView> getImportMappingView = null,
            Func<List<BudgetImportItem>, Task> importAsync = null,
            Action raiseBudgetChanged = null,
            Func<Task<IOpenApiSchema>> getBudgetSchemaAsync = null,
            Func<IRichTextControllerFactory> getRichTextFactory = null)
        {
            // Binding a method group on the interface-typed field captures the interface's default
            // body, so a null argument behaves exactly like the default contract.
            _getImportMappingView = getImportMappingView ?? _impl.GetImportMappingView;
            _importAsync = importAsync ?? _impl.ImportAsync;
            _raiseBudgetChanged = raiseBudgetChanged ?? _impl.RaiseBudgetChanged;
            _getBudgetSchemaAsync = getBudgetSchemaAsync ?? _impl.GetBudgetSchemaAsync;
            _getRichTextFactory = getRichTextFactory ?? _impl.GetRichTextFactory;
        }

        public IAmaImportMappingView GetImportMappingView() => _getImportMappingView();

        public Task ImportAsync(List<BudgetImportItem> items) => _importAsync(items);

        public void RaiseBudgetChanged() => _raiseBudgetChanged();

        public Task<IOpenApiSchema> GetBudgetSchemaAsync() => _getBudgetSchemaAsync();

        public IRichTextControllerFactory GetRichTextFactory() => _getRichTextFactory();

        /// <summary>
        /// Has no members of its own and inherits every default body from the interface, which
        /// gives the constructor a concrete object to bind fallbacks from.
        /// </summary>
        private class DefaultImplementation : IAmaImportViewCommand
        {
        }
    }
}
