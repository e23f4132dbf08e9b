/*
 * Invoice report view: it accepts statistics rows and exposes filter inputs, namely a nullable
 * date range, Regular and Addition flags, and selected statuses.
 */
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

public delegate IPresenter<IInvoiceReportView> InvoiceReportFactory();

public interface IInvoiceReportView : IViewWithCommand<IInvoiceReportViewCommand>, IView
{
	List<InvoiceStatisticsItem> StatItems { set; }

	DateTime? From { get; }
		
	DateTime? To { get; }

	bool Regular { get; }
		
	bool Addition { get; }

	ProjectStatus[] Statuses { get; }
}
