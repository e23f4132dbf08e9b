/*
 * View contract for an incoming-invoice list whose addition id can be set, including to null.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList;

public interface IIncomingInvoiceListView : IViewWithCommand<IIncomingInvoiceListViewCommand>
{
    Task SetAdditionIdAsync(Guid? additionId);
}
