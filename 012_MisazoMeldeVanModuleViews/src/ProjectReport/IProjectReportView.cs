/*
 * Project report view: it accepts statistics rows and exposes a settable nullable date range, a
 * date filter type and selected statuses.
 */
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public delegate IPresenter<IProjectReportView> ProjectReportFactory();

public interface IProjectReportView : IViewWithCommand<IProjectReportViewCommand>, IView
{
	List<ProjectStatisticsItem> Projects { set; }

	DateTime? DateFrom { get; set; }

	DateTime? DateTo { get; set; }

	ProjectStatus[] Statuses { get; }

	ProjectFilterDateType ProjectFilterDateType { get; set; }
}
