/*
 * View contract for incoming invoices with async reloads of additional costs and a date-range
 * filter whose bounds may each be null.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.IncomingInvoice
{
    public interface IIncomingInvoiceView : IViewWithCommand<IIncomingInvoiceViewCommand>
    {
        Task ReloadAdditionalCostsAsync();
        Task FilterInvoicesAsync(DateTime? dateFrom, DateTime? dateTo);
    }
}
