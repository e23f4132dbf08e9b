/*
 * View contract for an invoicing plan; its presenter is created per project id and data loads
 * asynchronously through LoadDataAsync.
 */
using System;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.InvoicingPlan
{
    public delegate IPresenter<IInvoicingPlanView> InvoicingPlanFactory(Guid projectId);

    public interface IInvoicingPlanView : IViewWithCommand<IInvoicingPlanViewCommand>
    {
        Task LoadDataAsync();
    }
}
