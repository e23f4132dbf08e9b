/*
 * Builds an AdditionReport for one addition of a project. It loads the project and company through
 * injected request handlers, then fills the addition's fields from either the simple or the
 * regular addition table, chosen by AdditionSpec. It then adds the user, the description text, the
 * worker name and the budget total from the database context. The request's Addition object
 * supplies the ids and the plain fields. Every query is awaited before the next one starts, and
 * budgets are loaded as a list only when Posts is set; otherwise only their sum is computed in the
 * database.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Text.RegularExpressions;
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query
{
	using Misazo.MeldeVan.Application.Reports.Models;
	public class GetAdditionReportHandler : IRequestHandler<GetAdditionReport, AdditionReport>
	{
		// Dependencies
		private readonly IApplicationDbContext _db;
        private readonly IRequestHandler<GetAdditionBudgets, List<Budget>> _additionBudgetsHandler;
        private readonly IRequestHandler<GetCompany, Company> _companyHandler;
        private readonly IRequestHandler<GetProject, Project> _projectHandler;
        private readonly ICustomerList _customerList;

        // Constructor
        public GetAdditionReportHandler(
			IApplicationDbContext db,
            IRequestHandler<GetAdditionBudgets, List<Budget>> additionBudgetsHandler,
            IRequestHandler<GetCompany, Company> companyHandler,
            IRequestHandler<GetProject, Project> projectHandler,
            ICustomerList customerList
        )
		{
			_db = db;
			_additionBudgetsHandler = additionBudgetsHandler;
            _companyHandler = companyHandler;
            _projectHandler = projectHandler;
            _customerList = customerList;
        }

        // Handler
        public async Task<AdditionReport> Handle(GetAdditionReport request, CancellationToken cancel)
		{
			// Project
			var request2 = new GetProject(request.ProjectId, IncludePerson: request.Addition.AdditionSpec == AdditionSpec.SimpleToExchange);
			// Person data is requested only for SimpleToExchange additions, matching the branch
			// below that reads a contact person.
			var project = await _projectHandler.Handle(request2, cancel).ConfigureAwait(false);

            // Initialization
            var report = new AdditionReport
            {
                Posts = request.Posts,
                Project = project
            };

            // Company
            var request3 = new GetCompany();
            var company = await _companyHandler.Handle(request3, cancel).ConfigureAwait(false);
			report.Company = company;

			// Addition
			if (request.Addition.AdditionSpec == AdditionSpec.SimpleToExchange)
			{
				// SingleAsync throws when no row, or more than one row, has this id, so a bad
				// AdditionSimpleId fails the whole report. This assignment also replaces
				// report.Addition, so every field copied onto it must be set afterwards.
				report.Addition = await _db.AdditionSimple
                    .Where(p => p.Id == request.Addition.AdditionSimpleId)
                    .Select(p => new Addition
                    {
                        Letter1 = p.Letter1,
                        Letter2 = p.Letter2,
						DeliveryTerm = p.DeliveryTerm,
                    })
					.SingleAsync(cancel)
					.ConfigureAwait(false);

				// Contant person
				if (request.Addition.CustomerContactPersonId != null)
				{
					// The contact name comes from the in-memory customer list, not the database;
					// an id that is not in the list leaves the name null.
					report.Addition.CustomerContactPerson = _customerList.PersonBindingList.FirstOrDefault(p => p.Id == request.Addition.CustomerContactPersonId)?.FullName;
				}
			}
			else
			{
                // Uses the same single-row rule as the simple branch; the contract standard and
                // both texts are read through navigations inside the projection.
                report.Addition = await _db.AdditionRegular
                    .Where(p => p.Id == request.Addition.AdditionRegularId)
                    .Select(p => new Addition
                    {
                        PriceType = p.PriceType,
                        Comments = p.Comments,
                        ContractStandardName = p.ContractStandard.Name,
                        ConsequenceRtf = p.ConsequenceText.Rtf,
                        ReasonRtf = p.ReasonText.Rtf,
                    })
                    .SingleAsync(cancel)
                    .ConfigureAwait(false);
			}

			// User
			if (request.UserId != null)
			{
				// When no user matches, User stays null rather than throwing.
				report.User = await _db.User
					.Where(p => p.Id == request.UserId)
					.Select(p => new User
					{
						FullName = p.FullName,
						ContactInfo = p.ContactInfo,
					})
					.FirstOrDefaultAsync(cancel)
					.ConfigureAwait(false);
			}

			// Addition.DescriptionRtf
			var textId = request.Addition.DescriptionTextId;
			// Runs for both specs once report.Addition exists; a missing text leaves
			// DescriptionRtf null.
			report.Addition.DescriptionRtf = await _db.Text
				.Where(p => p.Id == textId)
				.Select(p => p.Rtf)
				.FirstOrDefaultAsync(cancel)
				.ConfigureAwait(false);

			// Addition
			report.Addition.Spec = request.Addition.AdditionSpec;
			report.Addition.OfferActualPeriod = request.Addition.OfferActualPeriod;
			report.Addition.IsWarned = request.Addition.IsWarned;
			report.Addition.Number = request.Addition.Number;
			report.Addition.Name = request.Addition.Name;
			report.Addition.AdditionType = request.Addition.AdditionType;
			report.Addition.WarningDate = request.Addition.WarningDate;
			report.Addition.Reference = request.Addition.Reference;
			report.Addition.InvoiceAddress = request.Addition.InvoiceAddress;

			if (request.Addition.WorkerId != null)
			{
				// The name is joined as first plus space plus last, so an empty part leaves stray
				// spaces.
				report.Addition.WorkerName = await _db.Worker
					.Where(p => p.Id == request.Addition.WorkerId)
					.Select(p => $"{p.Firstname} {p.Lastname}")
					.FirstOrDefaultAsync(cancel)
					.ConfigureAwait(false);

				if (report.Addition.WorkerName != null)
				{
					// Collapses whitespace runs and trims the ends, e.g. "Ann  Lee " becomes "Ann
					// Lee" and " Lee" becomes "Lee".
					report.Addition.WorkerName = Regex.Replace(report.Addition.WorkerName, @"\s+", " ").Trim();
				}
			}

			// Budgets
			if (request.Posts)
			{
                var cc = await _additionBudgetsHandler.Handle(new GetAdditionBudgets(request.ProjectId, request.Addition.Id), cancel).ConfigureAwait(false);
                report.Budgets = cc;
                // Counts only budgets that are neither alternative nor optional; e.g. post prices
                // 100, 50 (optional) and 30 (alternative) give 100.
                report.Addition.BudgetPostPrice = report.Budgets.Where(p => !p.IsAlternative && !p.IsOptional).Sum(p => p.PostPrice);
			}
			else
			{
				// Without posts, the total is summed in the database through the shared expression
				// on the Budget entity. It matches the posts branch only as far as that expression
				// agrees with the in-memory check above.
				report.Addition.BudgetPostPrice = await _db.Budget
					.Where(p => p.AdditionId == request.Addition.Id)
					.Where(Domain.Entities.Budget.IsNotOptAltExpExpr)
					.SumAsync(p => p.PostPrice, cancel)
					.ConfigureAwait(false);
			}

			// Return
			return report;
		}
	}
}
