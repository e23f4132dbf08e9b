/*
 * Adapts delegates to the incoming invoice list command contract, so a presenter can pass its own
 * methods as the view's command. Each delegate is optional. A null delegate falls back to the
 * interface's default member, reached through a private implementer that declares nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList
{
    public class IncomingInvoiceListViewCommand : IIncomingInvoiceListViewCommand, ICommand
    {
        private readonly Func<Guid, Task<List<AdditionInvoice>>> _getAdditionInvoicesByIdAsync;
        private readonly Func<IIncomingInvoiceDocView> _getDocumentsView;
        /// <summary>
        /// Field initializers run before the constructor body, so this instance is ready for the
        /// fallbacks below.
        /// </summary>
        private readonly IIncomingInvoiceListViewCommand _impl = new DefaultImplementation();

        public IncomingInvoiceListViewCommand(
            Func<Guid, Task<List<AdditionInvoice>>> getAdditionInvoicesByIdAsync = null,
            Func<IIncomingInvoiceDocView> getDocumentsView = null)
        {
            _getAdditionInvoicesByIdAsync = getAdditionInvoicesByIdAsync ?? (Func<Guid, Task<List<AdditionInvoice>>>)_impl.GetAdditionInvoicesByIdAsync;
            _getDocumentsView = getDocumentsView ?? (Func<IIncomingInvoiceDocView>)_impl.GetDocumentsView;
        }

        public Task<List<AdditionInvoice>> GetAdditionInvoicesByIdAsync(Guid additionId) => _getAdditionInvoicesByIdAsync(additionId);

        public IIncomingInvoiceDocView GetDocumentsView() => _getDocumentsView();

        /// <summary>
        /// Declares no members, so every call reaches the interface's default implementations.
        /// </summary>
        private class DefaultImplementation : IIncomingInvoiceListViewCommand, ICommand
        {
        }
    }
}
