/*
 * Delegate creating an incoming-invoice list presenter; the addition id may be null.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList;

public delegate IPresenter<IIncomingInvoiceListView> IncomingInvoiceListFactory(Guid? additionId);
