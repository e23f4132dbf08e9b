/*
 * Defines the machine registry report dialog and a factory that builds its presenter with no
 * arguments. The caller fills Reports and reads back SelectedReport and PrintDate.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Reports.Views.MachineRegistryReport
{
    public delegate IPresenter<IMachineRegistryReportView> MachineRegistryReportFactory();

    public interface IMachineRegistryReportView : IViewWithCommand<IMachineRegistryReportViewCommand>, IDialogView
    {
        bool PrintDate { get; }
        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
    }
}
