/*
 * Declares commands that hand out report views, with defaults that build a new project report view
 * and a new invoice report view on each call, each given a freshly created command object.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

[DelegatingContractImplementation]
public interface IProjectStatisticsViewCommand : ICommand
{
    public IProjectReportView GetProjectReportView()
    {
        return new ProjectReportView(new LayoutManager("layout.txt", new NoOpJsonSerializer()),
            new ProjectReportViewCommand());
    }

    public IInvoiceReportView GetInvoiceReportView()
    {
        return new InvoiceReportView(new InvoiceReportViewCommand());
    }
}
