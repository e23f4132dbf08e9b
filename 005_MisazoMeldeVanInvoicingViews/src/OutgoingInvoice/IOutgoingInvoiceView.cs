/*
 * View contract for outgoing invoices of one project, whose presenter factory takes the project
 * id; the view exposes five separate async reload operations.
 */
using System;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice
{
    public delegate IPresenter<IOutgoingInvoiceView> OutgoingInvoiceFactory(Guid projectId);

    /// <summary>
    /// Export error codes, each with an explicit value from 0 to 2.
    /// </summary>
    public enum VismaExportErrors
    {
        InvoiceAlreadyRegistered = 0,

        MissingCustomer = 1,

        MissingOrgNumber = 2,
    }

    public interface IOutgoingInvoiceView : IViewWithCommand<IOutgoingInvoiceViewCommand>
    {
        Task RefreshTimeworkAsync();
        Task LoadPrognosisAsync();
        Task ReloadDisputedBudgetsAsync();
        Task ReloadAdditionsAsync();
        Task ReloadInvoicesAsync();
    }
}
