/*
 * Defines the production plan report dialog and the factory that builds its presenter from a
 * project, a plan list and the current plan.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport
{
    public delegate IPresenter<IProductionPlanReportView> ProductionPlanReportFactory(IReadonlyProject project, List<ProductionPlan> plans, ProductionPlan plan);

    public interface IProductionPlanReportView : IViewWithCommand<IProductionPlanReportViewCommand>, IDialogView
    {
        bool PrintDate { get; }
        bool FirstRow { get; }
        /// <summary>
        /// Get-only here, unlike SelectAll on the additions view, which can also be set.
        /// </summary>
        bool SelectAll { get; }
        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
    }
}
