using MediatR;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.IncomingInvoice.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Invoicing.Views.ImportMapping;
using Misazo.MeldeVan.Invoicing.Views.ImportSupplier;

namespace Misazo.MeldeVan.Invoicing.Views.Import
{
    /// <summary>
    /// Hands the incoming-invoice import window its command: import and evaluation go through the
    /// mediator, the mapping and supplier panes come from their factories, and a finished import
    /// tells the incoming-invoice screen which dates changed.
    /// </summary>
    public class ImportPresenter : Presenter<IImportView>
    {
        public ImportPresenter(IImportView view, IMediator mediator, IEventAggregator events,
            ImportSupplierFactory importSupplierFactory, ImportMappingFactory importMappingFactory) : base(view)
        {
            View.WithCommand(new ImportViewCommand(
                importAsync: (invoices, mode) => mediator.Send(new ImportIncomingInvoices(invoices, mode)),
                getImportSupplierView: () => importSupplierFactory().View,
                getImportMappingView: () => importMappingFactory().View,
                evaluateAsync: (invoices, mode) => mediator.Send(new EvaluateImportingInvoices(invoices, mode)),
                raiseIncomingInvoiceChanged: (from, to) => events.Publish(new IncomingInvoiceChangedArgs { From = from, To = to }),
                getInvoiceSchemaAsync: () => mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.IncomingInvoice)),
                getCostRowSchemaAsync: () => mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.IncomingInvoiceItem))));
        }
    }
}
