/*
 * Builds the statistics view's command from two optional view getters. Each public member calls
 * its stored getter, and a null argument falls back to the interface's default body through the
 * empty nested DefaultImplementation.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public class ProjectStatisticsViewCommand : IProjectStatisticsViewCommand
{
    private readonly Func<IProjectReportView> _getProjectReportView;
    private readonly Func<IInvoiceReportView> _getInvoiceReportView;

    private readonly IProjectStatisticsViewCommand _impl = new DefaultImplementation();

    public ProjectStatisticsViewCommand(Func<IProjectReportView> getProjectReportView = null,
        Func<IInvoiceReportView> getInvoiceReportView = null)
    {
        // The fallbacks are chosen once here, so a missing getter is never checked again at call
        // time.
        _getProjectReportView = getProjectReportView ?? _impl.GetProjectReportView;
        _getInvoiceReportView = getInvoiceReportView ?? _impl.GetInvoiceReportView;
    }

    public IProjectReportView GetProjectReportView()
    {
        return _getProjectReportView();
    }

    public IInvoiceReportView GetInvoiceReportView()
    {
        return _getInvoiceReportView();
    }

    private class DefaultImplementation : IProjectStatisticsViewCommand
    {
    }
}
