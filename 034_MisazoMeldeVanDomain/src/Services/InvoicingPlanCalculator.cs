/*
 * Spreads a total post price over invoicing plan periods and computes running deposit and invoiced
 * figures for each period. Fixed periods keep their amounts, and when fillPeriodAmount is set the
 * remainder is split equally among the others. Running sums carry from one period to the next, so
 * list order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Domain.Services;

public class InvoicingPlanCalculator
{
    private decimal maxDepositPercent;
    private decimal defaultVatRate;
    private decimal depositPercent;
    private decimal postPriceSum;

    public InvoicingPlanCalculator(decimal maxDepositPercent, decimal defaultVatRate, decimal depositPercent, decimal postPriceSum)
    {
        this.maxDepositPercent = maxDepositPercent;
        this.defaultVatRate = defaultVatRate;
        this.depositPercent = depositPercent;
        this.postPriceSum = postPriceSum;
    }

    public decimal PostPriceSum
    {
        get { return postPriceSum; }
    }

    public void Recalculate(List<InvoicingPlan> plans, bool fillPeriodAmount)
    {
        decimal addedTotalSum = plans.Where(p => p.IsFixed).Sum(p => p.PeriodAmount);
        int nonFixedCount = plans.Count(p => !p.IsFixed);
        // Total 1000 with 400 fixed and three non-fixed periods gives 200 each.
        decimal nonFixedAmount = nonFixedCount > 0 ? (postPriceSum - addedTotalSum) / nonFixedCount : 0;
        decimal periodSum = 0;
        decimal depositPeriodSum = 0;
        decimal afterDepositSum = 0;
        decimal maxDeposit = postPriceSum * maxDepositPercent / 100;

        foreach (var p in plans)
        {
            p.VatPercent = defaultVatRate;
            if (fillPeriodAmount && !p.IsFixed)
                p.PeriodAmount = nonFixedAmount;

            // Stagging of the final values
            if (!p.IsClosing)
            {
                // Deposit is a percent of the running total, capped at the maximum and stored
                // negative; closing periods keep their existing deposit total.
                p.DepositTotalAmount = Math.Min((periodSum + p.PeriodAmount) * depositPercent / 100, maxDeposit) * -1;
            }
            // The period deposit is the change in cumulative deposit since the previous period.
            p.DepositPeriodAmount = p.DepositTotalAmount - depositPeriodSum;
            p.AfterDepositTotalAmount = afterDepositSum + p.AfterDepositPeriodAmount;
            p.InvoicedPercent = postPriceSum > 0 ? p.AfterDepositTotalAmount / postPriceSum * 100 : 0;

            // Prepare for the next iteration
            periodSum += p.PeriodAmount;
            depositPeriodSum += p.DepositPeriodAmount;
            afterDepositSum += p.AfterDepositPeriodAmount;
        }
    }
}
