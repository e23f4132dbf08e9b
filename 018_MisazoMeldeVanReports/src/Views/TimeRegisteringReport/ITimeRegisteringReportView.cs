/*
 * Defines the time registration report dialog and the factory that builds its presenter from time
 * entries and an optional date range. The caller fills Reports and reads back SelectedReport,
 * PrintDate and PrintFeeCodeSummary.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Reports.Views.TimeRegisteringReport
{
    public delegate IPresenter<ITimeRegisteringReportView> TimeRegisteringReportFactory(List<Timework> timeworks, DateTime? from, DateTime? to);

    public interface ITimeRegisteringReportView : IViewWithCommand<ITimeRegisteringReportViewCommand>, IDialogView
    {
        bool PrintFeeCodeSummary { get; }
        bool PrintDate { get; }
        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
    }
}
