/*
 * Defines the resource statistics report dialog and the factory that builds its presenter from a
 * project id, a resource list and a show mode. The caller fills Reports and reads back
 * SelectedReport and PrintDate.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport
{
    public delegate IPresenter<IResourceStatisticsReportView> ResourceStatisticsReportFactory(System.Guid projectId, List<StatResource> resources, StatisticShowMode showMode);

    public interface IResourceStatisticsReportView : IViewWithCommand<IResourceStatisticsReportViewCommand>, IDialogView
    {
        bool PrintDate { get; }
        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
    }
}
