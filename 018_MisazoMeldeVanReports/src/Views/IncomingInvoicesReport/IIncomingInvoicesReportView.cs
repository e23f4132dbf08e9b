/*
 * Defines the incoming invoice report dialog and the factory that builds its presenter from a
 * single IncomingInvoicePrint argument. Lists such as DateTypes, ResourceGroups, CostGroups and
 * Projects are filled through their setters, and each pairs with a selected value. The resource
 * group, cost group and customer ids are nullable and get-only, while ProjectId can also be set.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.Models;

namespace Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport
{
    public delegate IPresenter<IIncomingInvoicesReportView> IncomingInvoicesReportFactory(IncomingInvoicePrint args);

    public interface IIncomingInvoicesReportView : IViewWithCommand<IIncomingInvoicesReportViewCommand>, IDialogView
    {

        List<ListItem> DateTypes { get; set; }
        InvoiceDateType DateType { get; set; }
        DateTime? Date1 { get; set; }
        DateTime? Date2 { get; set; }
        List<ResourceGroup> ResourceGroups { get; set; }
        Guid? ResourceGroupId { get; }
        List<CostGroup> CostGroups { get; set; }
        Guid? CostGroupId { get; }
        List<ProjectLookupItem> Projects { get; set; }
        Guid? ProjectId { get; set; }
        Guid? CustomerId { get; }

        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
        void ShowWarning(string msg, string title = null);
    }
}
