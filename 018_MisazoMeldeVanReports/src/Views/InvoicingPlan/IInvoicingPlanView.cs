/*
 * Defines the invoicing plan dialog, which offers a date the caller can set and read plus a
 * WithProduced choice, together with the factory that builds its presenter.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.InvoicingPlan
{
    /// <summary>
    /// Takes a difference amount besides budgetSum; IPrint.InvoicingPlan receives budgetSum but no
    /// difference.
    /// </summary>
    public delegate IPresenter<IInvoicingPlanView> InvoicingPlanFactory(List<Domain.Entities.InvoicingPlan> list, Domain.Entities.InvoicingPlan selected, IReadonlyProject project, decimal budgetSum, decimal difference);

    public interface IInvoicingPlanView : IViewWithCommand<IInvoicingPlanViewCommand>, IDialogView
    {
        DateTime? Date { get; set; }
        bool WithProduced { get;}
        
    }
}
