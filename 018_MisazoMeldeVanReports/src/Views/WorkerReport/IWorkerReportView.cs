/*
 * Defines the worker report dialog and a factory that builds its presenter with no arguments. The
 * caller fills Reports and reads back SelectedReport and PrintDate.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Reports.Views.WorkerReport
{
    public delegate IPresenter<IWorkerReportView> WorkerReportFactory();

    public interface IWorkerReportView : IViewWithCommand<IWorkerReportViewCommand>, IDialogView
    {
        bool PrintDate { get; }
        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
    }
}
