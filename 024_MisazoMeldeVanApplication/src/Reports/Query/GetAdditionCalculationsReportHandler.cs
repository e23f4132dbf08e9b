/*
 * Builds the calculations report for one addition of a project. It fetches the project's budget
 * comparer, the project and the company through other request handlers. It then loads every
 * calculation whose budget belongs to the requested addition and has no expired revision number,
 * and projects each into report models. Finally it sorts the attached budgets, zeroes the amounts
 * of alternative budgets and assigns running numbers.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Application.Reports.Query;

using Misazo.MeldeVan.Application.Reports.Models;

public class GetAdditionCalculationsReportHandler : IRequestHandler<GetAdditionCalculationsReport, AdditionReport>
{
    private readonly IApplicationDbContext _db;
    /// <summary>
    /// The three lookups go through the injected handlers rather than the database context, so
    /// those handlers' own loading rules apply.
    /// </summary>
    private readonly IRequestHandler<GetCompany, Company> _getCompanyQuery;
    private readonly IRequestHandler<GetProject, Project> _getProjectQuery;
    private readonly IRequestHandler<GetBudgetComparer, BudgetComparer> _getBudgetComparerQuery;

    public GetAdditionCalculationsReportHandler(
        IApplicationDbContext db,
        IRequestHandler<GetCompany, Company> companyHandler,
        IRequestHandler<GetProject, Project> projectHandler,
        IRequestHandler<GetBudgetComparer, BudgetComparer> budgetComparerHandler)
    {
        _db = db;
        _getCompanyQuery = companyHandler;
        _getProjectQuery = projectHandler;
        _getBudgetComparerQuery = budgetComparerHandler;
    }

    public async Task<AdditionReport> Handle(GetAdditionCalculationsReport request, CancellationToken cancel)
    {
        // The comparer is loaded for the same project and is used only to order budgets before
        // numbering.
        var budgetComparer = await _getBudgetComparerQuery.Handle(new GetBudgetComparer(request.ProjectId), cancel).ConfigureAwait(false);
        var report = new AdditionReport()
        {
            Project = await _getProjectQuery.Handle(new GetProject(request.ProjectId, false), cancel).ConfigureAwait(false),
            Company = await _getCompanyQuery.Handle(new GetCompany(), cancel).ConfigureAwait(false),
            Addition = new Addition()
            {
                AdditionType = request.Addition.AdditionType,
                Number = request.Addition.Number
            },
            Calculations = await _db.Calculation
                .Where
                (
                    c => c.Budget.AdditionId == request.Addition.Id
                      && c.Budget.ExpiredRevNr.HasValue == false
                )
                .Select(c => new Calculation
                {
                    ResourceName = c.ResourceName,
                    PostPrice = c.PostPrice,
                    VatRate = c.VatRate,
                    ResourceQuantity = c.ResourceQuantity,
                    UnitName = c.UnitName,
                    Formula = c.Formula,
                    UnitQuantity = c.UnitQuantity,
                    ResourceSelfCost = c.ResourceSelfCost,
                    PostCost = c.PostCost,
                    MarkupPercent = c.MarkupPercent,
                    PostPriceUnrounded = c.PostPriceUnrounded,
                    Notes = c.Notes,
                    LossPercent = c.LossPercent,
                    Budget = new Models.Budget
                    {
                        Id = c.BudgetId,
                        IsAlternative = c.Budget.IsAlternative,
                        IsOptional = c.Budget.IsOptional,
                        PostNr = c.Budget.PostNr,
                        WorkCode = c.Budget.WorkCode,
                        UnitName = c.Budget.UnitName,
                        PostPrice = c.Budget.PostPrice,
                        VatAmount = c.Budget.VatAmount,
                        DescriptionPlain = c.Budget.DescriptionText.Plain,
                        Notes = c.Budget.Notes,
                        Quantity = c.Budget.Quantity,
                        UnitPrice = c.Budget.UnitPrice,
                        UnitCost = c.Budget.UnitCost,
                        PostCost = c.Budget.PostCost,
                        MarkupPercent = c.Budget.MarkupPercent,
                        ChapterPath = c.Budget.ChapterPath,
                        AdditionId = c.Budget.AdditionId,
                        SequenceNr1 = c.Budget.SequenceNr1,
                        SequenceNr2 = c.Budget.SequenceNr2
                    }
                })
                .ToListAsync(cancel).ConfigureAwait(false)
        };

        // The list holds the same Budget objects as report.Calculations, so changes below show up
        // in the report, but sorting reorders only this list, not Calculations.
        var budgets = report.Calculations.Select(p => p.Budget).ToList();
        var previousId = Guid.Empty;
        var nr = 0;
        budgets.Sort(budgetComparer);
        foreach (var budget in budgets)
        {
            // Alternative budgets keep their other fields, but their post price, post cost and VAT
            // amount are reported as zero.
            if (budget.IsAlternative)
            {
                budget.PostPrice = 0m;
                budget.PostCost = 0m;
                budget.VatAmount = 0m;
            }
            // Nr increases only when the Id differs from the previous entry's, so after sorting
            // Ids A, A, B get Nr 1, 1, 2; an Id that reappears after a different one gets a new
            // number.
            if (previousId != budget.Id)
            {
                nr++;
            }
            budget.Nr = nr;
            previousId = budget.Id;
        }

        return report;
    }
}
