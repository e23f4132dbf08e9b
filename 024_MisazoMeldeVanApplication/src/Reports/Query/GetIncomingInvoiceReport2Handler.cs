/*
 * Builds an incoming-invoice report for one project, starting with company data and the project
 * name. It makes one item per subcontractor whose tender has a winning offer revision and who has
 * a customer. Each item gets a calculated cost from its tender's calculations and an invoiced
 * percentage from the budgets those calculations use. Incoming invoice lines are grouped by
 * invoice date, number, customer and tender. Each group becomes a sub-item of the matching item,
 * or a non-project item when no item matches.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query;


public class GetIncomingInvoiceReport2Handler : IRequestHandler<GetIncomingInvoiceReport2, IncomingInvoiceReport>
{
	private IApplicationDbContext db;
	private IRequestHandler<GetCompany, Company> companyHandler;

	public GetIncomingInvoiceReport2Handler(IApplicationDbContext db, IRequestHandler<GetCompany, Company> companyHandler)
	{
		this.db = db;
		this.companyHandler = companyHandler;
	}

	#region IRequestHandler<GetIncomingInvoiceReport2,IncomingInvoiceReport> Members
	public async Task<IncomingInvoiceReport> Handle(GetIncomingInvoiceReport2 request, CancellationToken cancel)
	{
		var result = new IncomingInvoiceReport();
		result.Company = await companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false);
		// ProjectName stays null when no project has the requested id.
		result.ProjectName = await db.Project.Where(p => p.Id == request.ProjectId).Select(p => p.Name).FirstOrDefaultAsync(cancel).ConfigureAwait(false);

		result.Items = await (from p in db.Subcontractor
							  where p.Tender.ProjectId == request.ProjectId
								  && p.OfferRevision.Any(c => c.IsWinner) && p.CustomerId.HasValue
							  select new IncomingInvoiceItem
							  {
								  TenderId = p.TenderId,
								  CustomerId = p.CustomerId,
								  CustomerName = p.Customer.Name,
								  TenderOrderNr = p.OrderNr,
								  TenderName = p.Tender.Name,
								  TenderSequenceNr = p.Tender.SequenceNr,
								  AdditionName = p.Tender.Addition.Name,
								  AdditionNumber = p.Tender.Addition.Number,
								  AdditionType = p.Tender.Addition.AdditionType
							  }).ToListAsync(cancel).ConfigureAwait(false);

		var invoiceCosts = await (from p in db.TenderCalculationRelation
								  where p.Tender.ProjectId == request.ProjectId
								 select new { TenderId = p.TenderId, PostCost = p.Calculation.PostCost, BudgetId = p.Calculation.BudgetId }).ToListAsync(cancel).ConfigureAwait(false);
		// Costs are summed per tender. For example, two calculations with PostCost 100 and 50 give
		// 150, and both BudgetIds are kept.
		var dic = invoiceCosts.GroupBy(p => p.TenderId).ToDictionary(p => p.Key, p => new { PostCost = p.Sum(w => w.PostCost), BudgetKeys = p.Select(w => w.BudgetId).ToArray() });

		// Only budgets linked to a tender budget are loaded. Invoiced totals the period post
		// prices of their outgoing invoice items.
		var budgetsResult = await (from p in db.Budget
								   where p.ProjectId == request.ProjectId
										 && p.TenderBudgetBudget.Any()
								   select new
								   {
									   Id = p.Id,
									   PostPrice = p.PostPrice,
									   Invoiced = p.OutgoingInvoiceItem.Sum(w => w.PeriodPostPrice)
								   }).ToListAsync(cancel).ConfigureAwait(false);

		var budgetsDic = budgetsResult;

		var invoiceTotalResult = await (from p in db.IncomingInvoiceItem
										where p.ProjectId == request.ProjectId
												&& p.IncomingInvoice.CustomerId.HasValue
										group p by new
										{
											p.IncomingInvoice.InvoiceDate,
											p.IncomingInvoice.InvoiceNr,
											CustomerId = p.IncomingInvoice.CustomerId,
											p.IncomingInvoice.CustomerName,
											p.TenderId
										} into p
										select new IncomingInvoiceItem
										{
											InvoiceDate = p.Key.InvoiceDate,
											InvoiceNr = p.Key.InvoiceNr,
											CustomerId = p.Key.CustomerId,
											CustomerName = p.Key.CustomerName,
											TenderId = p.Key.TenderId,
											Amount = p.Sum(w => w.Amount)
										}).ToListAsync(cancel).ConfigureAwait(false);

		foreach (var item in result.Items)
		{
			// Items with no tender, or whose tender has no calculations, keep CalculatedCost and
			// InvoicedPercent unset.
			if (item.TenderId != null && dic.TryGetValue(item.TenderId.Value, out var total))
			{
				item.CalculatedCost = total.PostCost;
				var budgets = budgetsDic.Where(p => total.BudgetKeys.Contains(p.Id)).ToArray();
				var budgetTotal = budgets.Length != 0 ? budgets.Sum(w => w.PostPrice) : 0m;
				// For example, budgets with post prices 200 and 300 and invoiced totals of 125
				// give 125 / 500 * 100 = 25. A zero budget total yields 0 instead of dividing.
				item.InvoicedPercent = budgetTotal != 0m ? budgets.Sum(w => w.Invoiced) / budgetTotal * 100 : 0m;
			}
		}


		foreach (var invoiceItem in invoiceTotalResult)
		{

			// A match needs the same tender and customer. Groups with a null tender never match
			// and so land in NonProjectItems. If several items match, the first one wins.
			var parent = result.Items.FirstOrDefault(p => invoiceItem.TenderId != null && p.TenderId == invoiceItem.TenderId
				&& p.CustomerId == invoiceItem.CustomerId);
			if (parent != null)
			{
				// The parent's cost is copied so the sub-item shows the same calculated cost.
				invoiceItem.CalculatedCost = parent.CalculatedCost;
				parent.SubItems.Add(invoiceItem);
			}
			else
			{
				result.NonProjectItems.Add(invoiceItem);
			}
		}


		return result;
	}
	#endregion

}
