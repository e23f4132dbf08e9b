/*
 * Builds invoicing plan report previews for one project. The constructor stores the plan list, the
 * optional selected plan, the budget figures and the mediator. It then hands the view a command
 * that wraps ShowPrintPreviewAsync and presets the view's date. When the view calls that command
 * with a chosen list item, the matching report query goes through the mediator and its result
 * opens in a preview window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

namespace Misazo.MeldeVan.Reports.Views.InvoicingPlan;

public class InvoicingPlanPresenter : Presenter<IInvoicingPlanView>
{
    private readonly Domain.Entities.Project _project;
    private readonly List<Domain.Entities.InvoicingPlan> _invoicingPlan;
    private readonly Domain.Entities.InvoicingPlan _selectedPlan;
    private readonly decimal _budgetSum;
		private readonly decimal _difference;
    private readonly IMediator _mediator;

    public InvoicingPlanPresenter(List<Domain.Entities.InvoicingPlan> list, Domain.Entities.InvoicingPlan selected,
		Domain.Entities.Project project, decimal budgetSum, decimal difference, IInvoicingPlanView view, IMediator mediator
		) : base(view)
    {
        _project = project;
        _invoicingPlan = list;
        _budgetSum = budgetSum;
        _difference = difference;
        _selectedPlan = selected;
        _mediator = mediator;

		View.WithCommand(new InvoicingPlanViewCommand(ShowPrintPreviewAsync));
		if (_selectedPlan?.Date is DateTime date)
		{
			// Moves the date to the last day of its month, so a February date in a leap year
			// becomes the 29th; if the selection or its date is null, the view's date is left as
			// it was.
			View.Date = new(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
			
		}
    }

	private async Task ShowPrintPreviewAsync(ListItem r)
	{
		// A null item, or a value that matches neither report name, produces no preview.
		if (r != null)
		{
			switch (r.Value)
			{
				case ReportNames.InvoicingPlan.Betalingsplan:
					var invoicingPlan = await _mediator.Send(new GetInvoicingPlanReport
					{
						Plans = _invoicingPlan.Select(c => c.AsReadOnly()).ToList(),
						BudgetSum = _budgetSum,
						Difference = _difference,
						Project = _project,
					});

					new XtraReports.InvoiceReports.InvoicingPlan(invoicingPlan).ShowPreview();
					break;
				case ReportNames.InvoicingPlan.Avdragsnota:

					// This report needs a selected plan. Unlike the payment plan, it reads the
					// view's current produced flag and date at click time and omits the
					// difference.
					if (_selectedPlan != null)
					{
						var billDeduction = await _mediator.Send(new GetInvoicingPlanReport
						{
							Plan = _selectedPlan,
							Plans = _invoicingPlan.Select(c => c.AsReadOnly()).ToList(),
							BudgetSum = _budgetSum,
							Project = _project,
							WithProduced = View.WithProduced,
							Date = View.Date,
						});

						new InvoicingPlanAvdragsnota(billDeduction).ShowPreview();
					}

					break;
			}
		}
	}
}
