/*
 * Drives InvoicingPlanCalculator.Recalculate on small plan lists and checks the amounts it writes
 * back into each InvoicingPlan. It then checks which sets of invalid properties make an
 * InvoiceImportItem invalid or give it minor errors.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Invoicing.Models;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The invoicing plan (amounts, retention and invoiced percent per period) and the incoming-invoice
/// import rows' validation.
/// </summary>
public class InvoicingTests
{
    /// <summary>
    /// Sets only the period, the amount and the fixed and closing flags; every other field keeps
    /// its default for Recalculate to fill.
    /// </summary>
    private static InvoicingPlan Plan(int period, decimal amount = 0, bool isFixed = false, bool closing = false) =>
        new() { Id = Guid.NewGuid(), Period = period, PeriodAmount = amount, IsFixed = isFixed, IsClosing = closing };

    [Fact]
    public void Recalculate_SpreadsTheOpenSumOverTheNonFixedPeriods()
    {
        // Contract sum 1000, no retention, 25 % VAT; one period fixed at 400, three open periods.
        var plans = new List<InvoicingPlan> { Plan(1, 400, isFixed: true), Plan(2), Plan(3), Plan(4) };

        // Because fillPeriodAmount is true, the open periods' amounts are overwritten: 1000 − 400
        // fixed = 600, spread over three periods gives 200 each.
        new InvoicingPlanCalculator(0, 25, 0, 1000).Recalculate(plans, fillPeriodAmount: true);

        Assert.Equal(new[] { 400m, 200m, 200m, 200m }, plans.Select(p => p.PeriodAmount));
        // InvoicedPercent is cumulative over the contract sum: 400, 600, 800 and 1000 of 1000 give
        // 40, 60, 80 and 100.
        Assert.Equal(new[] { 40m, 60m, 80m, 100m }, plans.Select(p => p.InvoicedPercent));
        // 200 plus 25 % VAT is 250.
        Assert.Equal(250m, plans[1].AmountVatIncluded);
    }

    [Fact]
    public void Recalculate_CapsTheRetentionAndTheClosingPeriodReleasesIt()
    {
        // 10 % retention capped at 5 % of 1000 = 50; the closing period's total retention is 0.
        var plans = new List<InvoicingPlan> { Plan(1, 300), Plan(2, 300), Plan(3, 400), Plan(4, 0, closing: true) };

        // Because fillPeriodAmount is false, the given amounts 300, 300, 400 and 0 are kept.
        new InvoicingPlanCalculator(5, 0, 10, 1000).Recalculate(plans, fillPeriodAmount: false);

        // Total retention is 10 % of the amount invoiced so far, capped at 50, and stored as a
        // negative amount: 30, then min(60, 50), then min(100, 50), then 0 in the closing period.
        Assert.Equal(new[] { -30m, -50m, -50m, 0m }, plans.Select(p => p.DepositTotalAmount));
        // Period retention is the change in the total: −30, −20, 0, and +50 when the closing
        // period releases it.
        Assert.Equal(new[] { -30m, -20m, 0m, 50m }, plans.Select(p => p.DepositPeriodAmount));
        // The closing period has no amount of its own, yet the invoiced percent stays at 1000 of
        // 1000.
        Assert.Equal(100m, plans[3].InvoicedPercent);
    }

    /// <summary>
    /// Each row gives the names marked invalid, then the expected Valid and HasMinorErrors.
    /// ProjectNr alone is invalid but not minor, while Amount, or CustomerCode with InvoiceDate,
    /// counts as minor.
    /// </summary>
    [Theory]
    [InlineData(new string[0], true, false)]
    [InlineData(new[] { nameof(InvoiceImportItem.Amount) }, false, true)]
    [InlineData(new[] { nameof(InvoiceImportItem.ProjectNr) }, false, false)]
    [InlineData(new[] { nameof(InvoiceImportItem.CustomerCode), nameof(InvoiceImportItem.InvoiceDate) }, false, true)]
    public void ImportItem_MainErrorsAloneAreNotMinor(string[] invalid, bool valid, bool minor)
    {
        // Both Valid and HasMinorErrors are read back from the InvalidProperties set filled here.
        var item = new InvoiceImportItem { InvalidProperties = [.. invalid] };

        Assert.Equal(valid, item.Valid);
        Assert.Equal(minor, item.HasMinorErrors);
    }
}
