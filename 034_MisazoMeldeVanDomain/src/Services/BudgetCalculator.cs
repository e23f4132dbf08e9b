/*
 * Recalculates a budget and its calculation lines after a user edit by pushing the change through
 * a fixed chain of steps. Resource quantity comes from unit quantity, loss, frequency and budget
 * quantity, and cost follows from it. Then either markup is derived back (when the budget is
 * locked) or the unrounded price is rebuilt, followed by rounding, per-line price scaling, markups
 * and VAT. Each public entry point except IsLocked and SetCalculationSequence first copies budget
 * quantity and risk percents onto every line, so later steps read consistent values. The project
 * reference is consulted only to decide whether a budget without an addition id is locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Services;

public class BudgetCalculator
{
    private readonly IReadonlyProject project;

    public BudgetCalculator(IReadonlyProject project)
    {
        this.project = project;
    }

    //--- User action triggered recalculations

    /// <summary>
    /// Handles values recalculation after any Calculation property is changed by user.
    /// </summary>
    public void CalculationModified(Calculation c, Budget b)
    {
        // Syncing comes first so the derived values below use the budget's current quantity and
        // risk percents.
        SyncBudgetCalculations(b);

        // Only the first modified property in this order is handled, because each branch returns;
        // ResourceSelfCost wins over every later check.
        if (c.IsModified(p => p.ResourceSelfCost))
        {
            CostModified(c, b);
            return;
        }

        if (c.IsModified(p => p.Formula))
        {
            // When UpdateMarkupPercent is set, the markup falls back to OriginalMarkupPercent and
            // the flag is cleared before the recalculation runs.
            if (c.UpdateMarkupPercent)
            {
                c.UpdateMarkupPercent = false;
                c.MarkupPercent = c.OriginalMarkupPercent;
            }
            CalculationFormulaModified(c, b);
            return;
        }

        if (c.IsModified(p => p.ResourceQuantity))
        {
            if (c.UpdateMarkupPercent)
            {
                c.UpdateMarkupPercent = false;
                c.MarkupPercent = c.OriginalMarkupPercent;
            }
            ResourceQuantityModified(c, b);
            CostModified(c, b);
            return;
        }

        if (c.IsModified(p => p.LossPercent))
        {
            CalculateResourceQuantity(c, b);
            CostModified(c, b);
            return;
        }

        // A VAT change only recomputes the budget VAT amount from the current PostPrice, and only
        // when the budget has calculations; prices stay as they are.
        if (c.IsModified(p => p.VatRate))
        {
            if (b.HasCalculations)
                b.VatAmount = b.PostPrice * b.VatRate / 100;
            return;
        }

        if (c.IsModified(p => p.Formula2))
        {
            if (c.UpdateMarkupPercent)
            {
                c.UpdateMarkupPercent = false;
                c.MarkupPercent = c.OriginalMarkupPercent;
            }
            c.RecalculateFormula2();
            // FormulaValue is the reciprocal of FormulaValue2, so 4 gives 0.25, written back as an
            // invariant-culture string; zero maps to zero instead of dividing.
            c.FormulaValue = c.FormulaValue2 == 0M ? 0M : 1 / c.FormulaValue2;
            c.Formula = c.FormulaValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            c.UnitQuantity = c.FormulaValue;
            CalculateResourceQuantity(c, b);
            CostModified(c, b);
            return;
        }

        if (c.IsModified(p => p.Frequency))
        {
            CalculateResourceQuantity(c, b);
            CostModified(c, b);
            return;
        }

        // A markup change skips cost recomputation and goes straight to price, budget total and
        // rounding.
        if (c.IsModified(p => p.MarkupPercent))
        {
            CalculateCalculationRealPrice(c);
            CalculateBudgetRealPrice(b);
            RoundPrices(b);
        }
    }

    /// <summary>
    /// With copy set, the existing UnitQuantity is reused instead of re-evaluating the formula
    /// text.
    /// </summary>
    public void CalculationFormulaModified(Calculation c, Budget b, bool copy = false)
    {
        SyncBudgetCalculations(b);

        if (copy)
            CalculateResourceQuantity(c, b);
        else
            FormulaModified(c, b);

        CostModified(c, b);
    }

    public void BudgetModified(Budget b, Resource directCost)
    {
        SyncBudgetCalculations(b);

        // As with calculations, only the first modified budget property in this chain is handled.
        if (b.IsModified(c => c.UnitCost))
        {
            var i = GetDirectCalculation(b, directCost);
            // A unit cost edit is turned into a total on the direct-cost line: quantity 5 and unit
            // cost 20 give ResourceQuantity 100, and a quantity of 0 is treated as 1.
            i.ResourceQuantity = (b.Quantity == 0M ? 1 : b.Quantity) * b.UnitCost;
            ResourceQuantityModified(i, b);
            CostModified(i, b);

        }
        else if (b.IsModified(c => c.PostCost))
        {
            var i = GetDirectCalculation(b, directCost);
            i.ResourceQuantity = b.PostCost;
            ResourceQuantityModified(i, b);
            CostModified(i, b);

        }
        else if (b.IsModified(c => c.UnitPrice))
        {
            // With quantity 0 the unit price is taken as the whole unrounded total.
            b.PostPriceUnrounded = b.Quantity == 0M ? b.UnitPrice : b.UnitPrice * b.Quantity;
            NormalizeCalculationPrices(b);
            RoundPrices(b);

        }
        else if (b.IsModified(c => c.PostPrice))
        {
            b.PostPriceUnrounded = b.PostPrice;
            NormalizeCalculationPrices(b);
            RoundPrices(b);

        }
        else if (b.IsModified(c => c.Quantity))
        {
            // Quantity changed by user
            QuantityModified(b);
        }
        else if (b.IsModified(c => c.MarkupPercent, c => c.Risk1Percent, c => c.Risk2Percent))
        {
            // Cost 1000 with markup 10 and risks 2 and 3 gives an unrounded total of 1150, which
            // is then spread over the lines.
            b.PostPriceUnrounded = b.Cost * (1 + (b.MarkupPercent + b.Risk1Percent + b.Risk2Percent) / 100);
            NormalizeCalculationPrices(b);
            RoundPrices(b);

        }
        else if (b.IsModified(c => c.RoundingPrecision, c => c.RoundingAppliedTo))
        {
            // Rounding setting modified by user
            RoundPrices(b);

        }
        else if (b.IsModified(c => c.VatRate))
        {
            // Budget VAT rate modified by user
            b.VatAmount = b.PostPrice * b.VatRate / 100;

            // After the budget VAT amount, the new rate is copied to every line.
            b.Calculation.ForEach(p => p.VatRate = b.VatRate);
        }
    }

    /// <summary>
    /// Only lines in the added state get quantities and costs recomputed; on a locked budget their
    /// prices are zeroed first, and CostModified then derives markup instead of prices.
    /// </summary>
    public void CalculationsAdded(Budget b, bool copy = false)
    {
        var cs = new List<Calculation>();

        SyncBudgetCalculations(b);

        foreach (var c in b.Calculation)
        {
            if (c.IsAdded())
            {
                cs.Add(c);
                if (copy)
                    CalculateResourceQuantity(c, b);
                else
                    FormulaModified(c, b);

                if (IsLocked(b))
                {
                    c.PostPrice = 0M;
                    c.PostPriceUnrounded = 0M;
                }
            }
        }
        CostModified(cs.ToArray(), b);
    }

    public void CalculationsDeleted(Budget b)
    {
        SyncBudgetCalculations(b);

        CalculateBudgetCost(b);
        CalculateBudgetRealPrice(b);
        RoundPrices(b);
    }

    //--- Recurring recalculations

    public void QuantityModified(Budget b)
    {
        SyncBudgetCalculations(b);

        foreach (var c in b.Calculation)
            CalculateResourceQuantity(c, b);

        CostModified(b.Calculation.ToArray(), b);
    }

    /// <summary>
    /// Prices locked, budget cannot be modified
    /// </summary>
    public bool IsLocked(Budget b)
    {
        // A budget with no AdditionId is locked by the project-wide flag; otherwise only its own
        // price lock or invoiced state counts.
        if (!b.AdditionId.HasValue && project.IsBudgetLocked)
            return true;
        if (b.IsPriceLocked)
            return true;
        return b.IsInvoiced;
    }

    /// <summary>
    /// Sorts calculations and recalculates sequence numbers
    /// </summary>
    public static void SetCalculationSequence(List<Calculation> list, bool setNr = false)
    {
        SetCalculationSequence(list.ToList<ICalculationComparable>(), setNr);
    }

    public static void SetCalculationSequence(List<ICalculationComparable> list, bool setNr = false)
    {
        var groups = list.GroupBy(p => p.BudgetId);
        foreach (var g in groups)
        {
            // Top-level items sort first because false orders before true, then by creation time
            // and previous sequence number.
            var arr = g.OrderBy(p => p.ParentId.HasValue).ThenBy(p => p.Created).ThenBy(p => p.SequenceNr).ToArray();

            int nr = 0;
            // With setNr every item in the group gets consecutive integers 1..n in that order,
            // children included.
            if (setNr)
            {
                foreach (var c in arr)
                {
                    nr++;
                    c.SequenceNr = nr;
                }
            }
            else
            {
                // Parents A and B get 1 and 2, A's children 1.1 and 1.2, B's child 2.1; a child
                // whose parent is not in the group keeps its Sequence.
                Dictionary<Guid, decimal> lastTopLevelSequence = [];

                // Sort of calculations is by created date + ordered sequencenr
                // So we need to reorder parents first to define which sequence they use
                // and then the child items
                // As result root will have sequence = 1,2,3,4 etc.
                foreach (var c in arr)
                {
                    if (c.ParentId.HasValue)
                    {
                        if (lastTopLevelSequence.TryGetValue(c.ParentId.Value, out decimal parentsequence))
                        {
                            // Sequence of child item is previous sibling (or parent) + 0.1
                            parentsequence += 0.1m;
                            lastTopLevelSequence[c.ParentId.Value] = parentsequence;
                            c.Sequence = parentsequence;
                        }
                    }
                    else
                    {
                        nr++;
                        c.Sequence = nr;
                        lastTopLevelSequence.Add(c.Id, nr);
                    }
                }
            }
        }
    }

    //--- Recalculations

    private static Calculation GetDirectCalculation(Budget b, Resource directCost)
    {
        // When no line is found, a new direct-cost line is created from the resource with the
        // budget's quantity and risks and added to the budget.
        var c = b.Calculation.FirstOrDefault(c => c.ResourceId == Resource.DirectCostId);
        if (c is null)
        {
            c = new Calculation
            {
                Id = Guid.CreateVersion7(),
                ResourceId = directCost.Id,
                UnitName = directCost.UnitName,
                VatRate = directCost.VatRate,
                ResourceName = directCost.NativeName,
                ResourceSelfCost = directCost.UnitCost,
                BudgetQuantity = b.Quantity,
                Risk1Percent = b.Risk1Percent,
                Risk2Percent = b.Risk2Percent,
                BudgetId = b.Id,
            };
            b.Calculation.Add(c);
        }
        return c;
    }

    /// <summary>
    /// This is the reverse of CalculateResourceQuantity: ResourceQuantity 110, loss 10% and budget
    /// quantity 5 give FormulaValue 20. When a frequency other than "1" is set, the formulas are
    /// left unchanged.
    /// </summary>
    private static void ResourceQuantityModified(Calculation c, Budget b)
    {
        // ResourceQuantity modified by user; recalculate formula only if there is no frequency
        if (string.IsNullOrWhiteSpace(c.Frequency) || c.Frequency == "1")
        {
            // The divisor is zero only when LossPercent is -100, and then FormulaValue becomes 0.
            var lossPercent = 1 + c.LossPercent / 100M;
            c.FormulaValue = lossPercent == 0M ? 0 : c.ResourceQuantity / lossPercent / (b.Quantity == 0M ? 1 : b.Quantity);
            c.Formula = c.FormulaValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            c.FormulaValue2 = c.FormulaValue == 0M ? 0M : 1 / c.FormulaValue;
            c.Formula2 = c.FormulaValue2.ToString(System.Globalization.CultureInfo.InvariantCulture);
            c.UnitQuantity = c.FormulaValue;
        }
    }

    private static void CalculateResourceQuantity(Calculation c, Budget b)
    {
        // Unit quantity 20, loss 10, frequency value 1 and budget quantity 5 give 20 × 1.1 × 1 × 5
        // = 110; quantity 0 counts as 1.
        c.ResourceQuantity = c.UnitQuantity * (1 + c.LossPercent / 100M) * c.FrequencyValue * (b.Quantity == 0 ? 1 : b.Quantity);
    }

    private static void FormulaModified(Calculation c, Budget b)
    {
        // Formula modified by user, ResourceQuantity recalculation
        c.RecalculateFormula();
        c.FormulaValue2 = c.FormulaValue == 0M ? 0M : 1 / c.FormulaValue;
        // The Formula2 text is rewritten only when either formula text is non-empty, so a line
        // with no formulas keeps its empty Formula2.
        if (!string.IsNullOrEmpty(c.Formula) || !string.IsNullOrEmpty(c.Formula2))
            c.Formula2 = c.FormulaValue2.ToString(System.Globalization.CultureInfo.InvariantCulture);
        c.UnitQuantity = c.FormulaValue;
        CalculateResourceQuantity(c, b);
    }

    /// <summary>
    /// Costs are recomputed only for the given lines, but budget totals sum all lines. A locked
    /// budget keeps its prices and gets markups derived from them; otherwise prices are rebuilt and
    /// rounded.
    /// </summary>
    private void CostModified(Calculation[] cs, Budget b)
    {
        foreach (var c in cs)
            CalculateCalculationCost(c, b);
        CalculateBudgetCost(b);

        if (IsLocked(b))
        {
            foreach (var c in cs)
                CalculateCalculationMarkup(c);
            CalculateBudgetMarkup(b);
            return;
        }

        foreach (var c in cs)
            CalculateCalculationRealPrice(c);
        CalculateBudgetRealPrice(b);
        RoundPrices(b);
    }

    private void CostModified(Calculation c, Budget b)
    {
        CostModified([c], b);
    }

    private static void CalculateCalculationCost(Calculation c, Budget b)
    {
        // A budget quantity of 0 gives a post cost of zero for the line.
        c.PostCost = b.Quantity == 0M ? 0M : c.Cost;
    }

    private static void CalculateBudgetCost(Budget b)
    {
        b.UnitCost = b.Calculation.Sum(p => p.PostUnitCost);
        b.PostCost = b.Calculation.Sum(p => p.PostCost);
    }

    private static void CalculateCalculationMarkup(Calculation c)
    {
        // Markup is derived back from the contribution margin minus both risk amounts, as a
        // percent of cost; zero cost gives 0.
        c.MarkupPercent = c.Cost == 0M ? 0M : (c.ContributionMargin - c.Risk1Amount - c.Risk2Amount) / c.Cost * 100;
    }

    private static void CalculateBudgetMarkup(Budget b)
    {
        b.MarkupPercent = b.Cost == 0M ? 0M : (b.ContributionMargin - b.Risk1Amount - b.Risk2Amount) / b.Cost * 100;
    }

    private static void CalculateCalculationRealPrice(Calculation c)
    {
        // Cost 100 with markup 10 and risks 2 and 3 gives 115.
        c.PostPriceUnrounded = c.Cost * (1 + (c.MarkupPercent + c.Risk1Percent + c.Risk2Percent) / 100);
    }

    private static void CalculateBudgetRealPrice(Budget b)
    {
        // The budget total sums every line, not only the ones just changed.
        b.PostPriceUnrounded = b.Calculation.Sum(s => s.PostPriceUnrounded);
    }

    private static void NormalizeCalculationPrices(Budget b)
    {
        foreach (var c in b.Calculation)
        {
            // Equal markup for all, with more exact accounting because of possible rounding errors
            c.PostPriceUnrounded = b.Cost == 0M ? 0M : c.Cost * (1 + (b.PostPriceUnrounded - b.Cost) / b.Cost);
        }
    }

    private static void RoundPrices(Budget b)
    {
        switch (b.RoundingAppliedTo)
        {
            case RoundingAppliedTo.UnitPrice:
                // Total 1234.567, quantity 3 and precision 0.05 give 411.5223 / 0.05 = 8230.45,
                // rounded to 8230, so UnitPrice is 411.50 and PostPrice 1234.50.
                b.UnitPrice = RoundPrice(b.Quantity == 0M ? b.PostPriceUnrounded : b.PostPriceUnrounded / b.Quantity, b.RoundingPrecision);
                b.PostPrice = b.UnitPrice * b.Quantity;
                break;

            case RoundingAppliedTo.PostPrice:
                // With quantity 0 the total price is zero while the unit price keeps the unrounded
                // total; likewise without rounding.
                b.PostPrice = b.Quantity == 0M ? 0M : RoundPrice(b.PostPriceUnrounded, b.RoundingPrecision);
                b.UnitPrice = b.Quantity == 0M ? b.PostPriceUnrounded : b.PostPrice / b.Quantity;
                break;

            case RoundingAppliedTo.None:
                b.PostPrice = b.Quantity == 0M ? 0M : b.PostPriceUnrounded;
                b.UnitPrice = b.Quantity == 0M ? b.PostPriceUnrounded : b.PostPrice / b.Quantity;
                break;
        }

        foreach (var c in b.Calculation)
        {
            // Each line's unrounded price is scaled by rounded/unrounded total so lines follow the
            // rounding, for example 1234.50 / 1234.567; when both totals are zero the rate is 1.
            var priceRate = b.PostPrice == 0M && b.PostPriceUnrounded == 0M ? 1 : 1 + (b.PostPrice - b.PostPriceUnrounded) / b.PostPriceUnrounded;
            c.PostPrice = b.Quantity == 0M ? 0M : c.PostPriceUnrounded * priceRate;
            CalculateCalculationMarkup(c);
        }

        CalculateBudgetMarkup(b);
        // VAT is taken from the rounded post price.
        b.VatAmount = b.PostPrice * b.VatRate / 100M;
    }

    private static decimal RoundPrice(decimal price, decimal precision)
    {
        // A precision of 0 means rounding to cents.
        if (precision == 0M)
            precision = 0.01M;
        // Midpoints round away from zero, so 0.125 at precision 0.01 becomes 0.13.
        return Math.Round(price / precision, MidpointRounding.AwayFromZero) * precision;
    }

    private static void SyncBudgetCalculations(Budget b)
    {
        b.Calculation.ForEach(p =>
        {
            p.BudgetQuantity = b.Quantity;
            p.Risk1Percent = b.Risk1Percent;
            p.Risk2Percent = b.Risk2Percent;
        });
    }
}
