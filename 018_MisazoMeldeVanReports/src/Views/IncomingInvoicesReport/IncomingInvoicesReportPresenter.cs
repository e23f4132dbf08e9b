/*
 * Drives the incoming-invoices report dialog. The constructor copies the invoice list and its
 * filter values from the print arguments onto the view, then gives the view a command that calls
 * two private methods. ViewReadyAsync fills the report list and the resource-group, cost-group and
 * project lookups through the mediator. ShowPrintPreviewAsync reads View.SelectedReport, which is
 * picked from the list ViewReadyAsync filled. It builds one query, sets flags on it for the chosen
 * report, sends it, and opens a preview of the result.
 */
using DevExpress.XtraReports.UI;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.CostGroup.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.Extensions;
using Misazo.MeldeVan.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;
using static Misazo.MeldeVan.Reports.Constants.ReportNames;
using Resources = Misazo.MeldeVan.Reports.Properties.Resources;

namespace Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport
{
	public class IncomingInvoicesReportPresenter : Presenter<IIncomingInvoicesReportView>
	{
		/// <summary>
		/// Set to an empty array in the constructor, so the project lookup excludes no status.
		/// </summary>
		private readonly ProjectStatus[] _hiddenProjects;

		/// <summary>
		/// Only the Ids of these invoices reach the report queries; the per-order report does not
		/// use them.
		/// </summary>
		private readonly List<IncomingInvoice> _invoices;

		private readonly IMediator _mediator;

		/// <summary>
		/// The filters of the invoice list the report is started from are shown as the dialog's
		/// starting values.
		/// </summary>
		public IncomingInvoicesReportPresenter(IncomingInvoicePrint args, IIncomingInvoicesReportView view, IMediator mediator, ICustomerList customerList) : base(view)
		{
			_invoices = args.Invoices;
			_mediator = mediator;
			_hiddenProjects = [];

			View.DateTypes = args.DateTypes;
			View.DateType = args.DateType;
			View.Date1 = args.Date1;
			View.Date2 = args.Date2;
			View.ProjectId = args.ProjectId;

			// The lambda hands back the constructor's customerList on every call, always the same
			// instance.
			View.WithCommand(new IncomingInvoicesReportViewCommand(ViewReadyAsync, ShowPrintPreviewAsync, () => customerList));
		}

		private async Task ViewReadyAsync()
		{
			// The capacity matches the six entries; each Value is the enum member that
			// ShowPrintPreviewAsync switches on.
			View.Reports = new List<ListItem>(6)
			{
				new ListItem(Resources.ReceivedInvoicesPerProject, IncomingInvoicesReports.MottatteFakturaerPrProsjekt),
				new ListItem(Resources.ReceivedInvoicesPerVendor, IncomingInvoicesReports.MottatteFakturaerPrLeverandor),
				new ListItem(Resources.ReceivedInvoicesPerVendorAndOrder, IncomingInvoicesReports.MottatteFakturaerPrLeverandorOgBestilling),
				new ListItem(Resources.ReceivedInvoicesPerResGroup, IncomingInvoicesReports.MottatteFakturaerPrRessursGruppe),
				new ListItem(Resources.ReceivedInvoicesPerLocCode, IncomingInvoicesReports.MottatteFakturaerPrStedkode),
				new ListItem(Resources.ReceivedInvoicesPerOrder, IncomingInvoicesReports.MottatteFakturaerPrBestilling)
			};
			// The three lookups are awaited one after another, not concurrently.
			View.ResourceGroups = await _mediator.Send(new GetResourceGroups());
			View.CostGroups = await _mediator.Send(new GetCostGroups(null));
			View.Projects = await _mediator.Send(new GetProjectLookupItems { ExcludeStatuses = _hiddenProjects });
		}

		private async Task ShowPrintPreviewAsync()
		{
			var item = View.SelectedReport;

            // Date drops the time part and "d" formats it as a short date in the current culture.
            // A null date gives an empty string, so with only Date1 set the range ends in " - "
            // with nothing after it.
            var date1 = View.Date1 == null ? string.Empty : View.Date1.Value.Date.ToString("d");
			var date2 = View.Date2 == null ? string.Empty : View.Date2.Value.Date.ToString("d");
			var dateRange = $"{View.DateType}: {date1} - {date2}";

            // A fresh query is built on each preview, so flags set by one case never carry over
            // into the next preview.
            var query = new GetIncomingInvoiceReport(
                _invoices.Select(c => c.Id).ToArray(), 
                View.CustomerId, 
                View.CostGroupId, 
                View.ResourceGroupId, 
                View.ProjectId,
                dateRange);
			
            XtraReport report = null;
            
            // A value that matches no case leaves report null, and nothing is shown.
            switch ((IncomingInvoicesReports)item.Value)
			{
				// Sent with every flag left at its default value.
				case IncomingInvoicesReports.MottatteFakturaerPrProsjekt:
					var xtraReportMottatteFakturaerPrProsjekt = await _mediator.Send(query);
					report = new XtraReportMottatteFakturaerPrProsjekt(xtraReportMottatteFakturaerPrProsjekt);
					break;
				
				case IncomingInvoicesReports.MottatteFakturaerPrLeverandor:
					query.NonProject = true;
					var model1 = await _mediator.Send(query);
					report = new XtraReportMottatteFakturaerPrLeverandor(model1);
					break;
				
				case IncomingInvoicesReports.MottatteFakturaerPrLeverandorOgBestilling:
                    query.IncludeTender = true;
                    query.NonProject = true;
					var model2 = await _mediator.Send(query);
					report = new XrMottatteFakturaerPrLeverandorOgBestilling(model2);
					break;
				
                // This case sets both NonProject and IncludeResourceGroup. The per-location-code
                // case below sets only IncludeCostGroup.
                case IncomingInvoicesReports.MottatteFakturaerPrRessursGruppe:
					query.NonProject = true;
                    query.IncludeResourceGroup = true;
                    var incomingInvoiceReport = await _mediator.Send(query);
					report = new XtraReportMottatteFakturaerPrRessursGruppe(incomingInvoiceReport);
					break;
				
                case IncomingInvoicesReports.MottatteFakturaerPrStedkode:
                    query.IncludeCostGroup = true;
                    var model = await _mediator.Send(query);
					report = new XtraReportMottatteFakturaerPrStedkode(model);
					break;
				
                // This report ignores the invoice ids and the other filters. It uses a separate
                // query keyed only by the project id.
                case IncomingInvoicesReports.MottatteFakturaerPrBestilling:
                    if (View.ProjectId != null)
                    {
                        var subQuery = new GetIncomingInvoiceReport2(View.ProjectId.Value);
                        var incomingInvoiceReport2 = await _mediator.Send(subQuery);
                        report = new XrMottatteFakturaerPrBestilling(incomingInvoiceReport2);
                    }
                    else
                    {
                        // No preview follows, because report stays null.
                        View.ShowWarning(Resources.SelectProject);
                    }
                    break;
			}

			if (report != null)
			{
				// The name comes from the selected list item's display text.
				report.DisplayName = Services.Service.GetReportName(item.Text);
				report.ShowPreview();
				report.SetDefaultExportOptions();
			}
		}
	}
}
