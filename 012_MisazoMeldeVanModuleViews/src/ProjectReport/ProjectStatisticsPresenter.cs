/*
 * Gives the statistics view a command whose two delegates call the project and invoice report
 * factories and return only the created view, so each call builds a new report.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public class ProjectStatisticsPresenter : Presenter<IProjectStatisticsView>
{
    public ProjectStatisticsPresenter(IProjectStatisticsView view,
        ProjectReportFactory projectReportFactory, InvoiceReportFactory invoiceReportFactory)
        : base(view)
    {
        View.WithCommand(new ProjectStatisticsViewCommand(
            () => projectReportFactory().View,
            () => invoiceReportFactory().View));
    }
}
