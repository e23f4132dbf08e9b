/*
 * Connects the incoming invoice list view to the mediator. The presenter gives the view a command
 * whose invoice lookup sends a query through the mediator and whose documents view comes from the
 * factory, then schedules the initial load.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList
{
    public class IncomingInvoiceListPresenter: Presenter<IIncomingInvoiceListView>
    {
        private readonly IMediator _mediator;

        public IncomingInvoiceListPresenter(
            Guid? additionId,
            IIncomingInvoiceListView view,
            IMediator mediator,
            IncomingInvoiceDocFactory documentsFactory) : base(view)
        {
            _mediator = mediator;

            View.WithCommand(
                new IncomingInvoiceListViewCommand(
                    getAdditionInvoicesByIdAsync: GetAdditionInvoicesByIdAsync,
                    getDocumentsView: () => documentsFactory().View));

            // Waits until the view is ready so the grid exists before data is bound; a null id
            // makes the view show an empty list.
            View.RunAfterViewReady(
                () => View.SetAdditionIdAsync(additionId));
        }

        private Task<List<AdditionInvoice>> GetAdditionInvoicesByIdAsync(Guid additionId)
            => _mediator.Send(new GetAdditionInvoices(additionId));
    }
}
