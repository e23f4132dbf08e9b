/*
 * Defines the contract the incoming invoice list view calls back through. Its default members
 * return an empty invoice list and a new, unconnected documents view; they are used whenever an
 * implementer supplies no delegate of its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList
{
    [DelegatingContractImplementation]
    public interface IIncomingInvoiceListViewCommand : ICommand
    {
        public Task<List<AdditionInvoice>> GetAdditionInvoicesByIdAsync(Guid additionId) => Task.FromResult(new List<AdditionInvoice>());

        public IIncomingInvoiceDocView GetDocumentsView()
        {
            return new IncomingInvoiceDocView(new IncomingInvoiceDocViewCommand());
        }
    }
}
