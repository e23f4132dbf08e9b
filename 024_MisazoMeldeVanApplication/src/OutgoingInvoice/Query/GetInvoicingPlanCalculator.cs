using MediatR;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

/// <summary>
/// Returnerer en kalkulator til å regne ut informasjon for faktureringsplaner for et prosjekt.
/// </summary>
/// <param name="ProjectId">Prosjektets ID</param>
public record GetInvoicingPlanCalculator([Required] Guid ProjectId) : IRequest<InvoicingPlanCalculator>;

/// <summary>
/// Handler for <see cref="GetInvoicingPlanCalculator"/>-query som returnerer resultatet i en <see cref="InvoicingPlanCalculator"/>
/// </summary>
public class GetInvoicingPlanCalculatorHandler : IRequestHandler<GetInvoicingPlanCalculator, InvoicingPlanCalculator>
{
    /// <summary>
    /// Both dependencies are set once in the constructor and only read afterwards.
    /// </summary>
    private IApplicationDbContext Db;
    private IRequestHandler<GetBudgetPostPriceSum, decimal> GetBudgetPostPriceSum;

    /// <summary>
    /// Konstruktør
    /// </summary>
    /// <param name="db">DbContext</param>
    /// <param name="getBudgetPostPriceSum">Handler som summerer postprisene i prosjektets budsjett</param>
    public GetInvoicingPlanCalculatorHandler(IApplicationDbContext db, IRequestHandler<GetBudgetPostPriceSum, decimal> getBudgetPostPriceSum)
    {
        Db = db;
        GetBudgetPostPriceSum = getBudgetPostPriceSum;
    }

    /// <inheritdoc />
    public async Task<InvoicingPlanCalculator> Handle(GetInvoicingPlanCalculator request, CancellationToken cancel)
    {
        // SingleAsync throws if the project id does not exist, so an unknown project fails here
        // rather than yielding a calculator with default settings.
        var searchProject = await Db.Project
            .Where(c => c.Id == request.ProjectId)
            .Select(c => new { c.MaxDepositPercent, c.DefaultVatRate, c.DepositPercent })
            .SingleAsync(cancel).ConfigureAwait(false);

        // The budget total is fetched after the project lookup, so a missing project never
        // triggers the budget summation.
        var totalAmount = await GetBudgetPostPriceSum.Handle(new(request.ProjectId), cancel).ConfigureAwait(false);

        // Argument order is max deposit percent, VAT rate, deposit percent, then total; swapping
        // the two percent values would compile but compute wrong plans.
        return new InvoicingPlanCalculator(
            searchProject.MaxDepositPercent, searchProject.DefaultVatRate, searchProject.DepositPercent, totalAmount
        );
    }
}
