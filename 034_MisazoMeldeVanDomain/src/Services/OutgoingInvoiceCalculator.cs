/*
 * Recalculates an outgoing invoice after an edit. Each entry point works out which field changed,
 * derives the matching quantity, post price and percent from it, and rolls the result upward.
 * Sub-item values are summed into the item's PeriodPostPrice, and item values are summed into the
 * invoice's PeriodAmount by RecalculateInvoice, which always ends in CalculateInvoiceDeposit. The
 * item and sub-item edit chains test fields in a fixed order, so only the first field that
 * IsModified reports drives the recalculation.
 */
using System;
using System.Linq;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Services;

/// <summary>
/// defaultVatRate is written onto invoice.VatRate at the start of InvoiceModified, ItemModified,
/// SubItemModified and CalculateInvoiceDeposit.
/// </summary>
public class OutgoingInvoiceCalculator(decimal defaultVatRate)
{
    public void InvoiceModified(OutgoingInvoice invoice, decimal prevPrepaymentPeriodAmount = 0)
    {
        invoice.VatRate = defaultVatRate;

        // Goes on only for an added invoice, or for invoice sequence 1 when the prepayment amount
        // or period count was modified. VatRate is already set even when the method returns here.
        if (!invoice.IsAdded() && (!invoice.IsModified(c => c.PrepaymentAmount, c => c.PrepaymentPeriods) ||
                                   invoice.SequenceNr != 1)) return;

        // Only the whole part of the difference counts. For PrepaymentAmount 1200.40 and a
        // previous amount of 1200, Truncate(0.40) is 0, so the period amount is kept. For 1200
        // split over 4 periods it becomes 300, and 0 periods give 0.
        if (Math.Truncate(invoice.PrepaymentAmount - prevPrepaymentPeriodAmount) != 0)
            invoice.PrepaymentPeriodAmount = invoice.PrepaymentPeriods == 0
                ? 0
                : invoice.PrepaymentAmount / invoice.PrepaymentPeriods;

        invoice.PrepaymentTotalAmount = invoice.PrepaymentPeriodAmount + prevPrepaymentPeriodAmount;

        RecalculateInvoice(invoice);
    }

    public void ItemModified(OutgoingInvoiceItem item, OutgoingInvoice invoice)
    {
        invoice.VatRate = defaultVatRate;

        // The order of the checks below sets the priority: PeriodQuantity, PeriodPostPrice,
        // PeriodPercent, TotalQuantity, TotalPostPrice, TotalPercent.
        if (item.IsModified(c => c.PeriodQuantity))
        {
            CalculateItemPeriodPostPriceFromQuantity(item);
            CalculateItemPeriodPercent(item);
            CalculateItemTotals(item);

            RecalculateInvoice(invoice);
        }
        else if (item.IsModified(c => c.PeriodPostPrice))
            ItemPeriodPostPriceModified(item, invoice);
        else if (item.IsModified(c => c.PeriodPercent))
        {
            // The percent applies to the original post price; for example, 2000 / 100 * 25 = 500.
            item.PeriodPostPrice = item.OriginalPostPrice / 100 * item.PeriodPercent;
            CalculateItemPeriodQuantityFromPostPrice(item);
            CalculateItemTotals(item);

            RecalculateInvoice(invoice);
        }
        else if (item.IsModified(c => c.TotalQuantity))
        {
            // Edits on the total side set the totals first, and CalculateItemAmounts then derives
            // the period values by subtracting the previous quantity.
            item.TotalPostPrice = item.TotalQuantity * item.OriginalUnitPrice;
            CalculateItemTotalPercent(item);
            CalculateItemAmounts(item);

            RecalculateInvoice(invoice);
        }
        else if (item.IsModified(c => c.TotalPostPrice))
        {
            CalculateTotalQuantityFromPostPrice(item);
            CalculateItemTotalPercent(item);
            CalculateItemAmounts(item);

            RecalculateInvoice(invoice);
        }
        else if (item.IsModified(c => c.TotalPercent))
        {
            // For example, 2000 * 40 / 100 = 800, and at a unit price of 50 the total quantity
            // becomes 16.
            item.TotalPostPrice = item.OriginalPostPrice * item.TotalPercent / 100;
            CalculateTotalQuantityFromPostPrice(item);
            CalculateItemAmounts(item);

            RecalculateInvoice(invoice);
        }
    }

    /// <summary>
    /// A new sub-item takes its quantity and post price from its PeriodPercent, and its item and
    /// invoice are not rolled up here.
    /// </summary>
    public void SubItemAdded(OutgoingInvoiceSubItem sub)
    {
        CalculateSubItemPeriodQuantity(sub);
        CalculateSubItemPeriodPostPrice(sub);
    }

    public void SubItemModified(OutgoingInvoiceSubItem sub, OutgoingInvoiceItem item, OutgoingInvoice invoice)
    {
        invoice.VatRate = defaultVatRate;

        if (sub.IsModified(c => c.PeriodQuantity))
        {
            CalculateSubItemPeriodPostPrice(sub);
            CalculateSubItemPeriodPercent(sub);

            RecalculateItem(item, invoice);
        }
        else if (sub.IsModified(c => c.PeriodPostPrice))
        {
            // A zero unit price gives a quantity of 0 rather than dividing by zero.
            sub.PeriodQuantity = sub.OriginalUnitPrice == 0 ? 0 : sub.PeriodPostPrice / sub.OriginalUnitPrice;
            CalculateSubItemPeriodPercent(sub);

            RecalculateItem(item, invoice);
        }
        else if (sub.IsModified(c => c.PeriodPercent))
        {
            CalculateSubItemPeriodQuantity(sub);
            CalculateSubItemPeriodPostPrice(sub);

            RecalculateItem(item, invoice);
        }
    }

    /// <summary>
    /// Totals are the previous values plus this period's values, and the total percent follows from
    /// the new TotalPostPrice.
    /// </summary>
    public void CalculateItemTotals(OutgoingInvoiceItem item)
    {
        item.TotalQuantity = item.PreviousQuantity + item.PeriodQuantity;
        item.TotalPostPrice = item.PreviousPostPrice + item.PeriodPostPrice;
        CalculateItemTotalPercent(item);
    }

    public void CalculateInvoiceDeposit(OutgoingInvoice invoice)
    {
        invoice.VatRate = defaultVatRate;

        // For TotalAmount 10000 and DepositPercent 5, Deposit is 500. With MaxDeposit 400, a
        // RegularTax invoice gets DepositAmount 400 and any other type gets 0. Because 500 is not
        // below 400, the period percent becomes MaxDepositPercent.
        invoice.Deposit = invoice.TotalAmount * invoice.DepositPercent / 100;
        invoice.DepositAmount = invoice.OutgoingInvoiceType == OutgoingInvoiceType.RegularTax
            ? Math.Min(invoice.Deposit, invoice.MaxDeposit)
            : 0;
        invoice.DepositPeriodPercent = invoice.Deposit < invoice.MaxDeposit
            ? invoice.DepositPercent
            : invoice.MaxDepositPercent;
        // This is the deposit still due for this period after the amount already taken in earlier
        // ones.
        invoice.DepositPeriodAmount = invoice.DepositAmount - invoice.DepositPreviousAmount;
    }

    #region Recalculate

    private void RecalculateInvoice(OutgoingInvoice invoice)
    {
        // Only items whose OutgoingInvoiceId matches this invoice are summed.
        invoice.PeriodAmount =
            invoice.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == invoice.Id)
                .Sum(c => c.PeriodPostPrice);
        invoice.TotalAmount = invoice.PreviousAmount + invoice.PeriodAmount;
        CalculateInvoiceDeposit(invoice);
    }

    private void RecalculateItem(OutgoingInvoiceItem item, OutgoingInvoice invoice)
    {
        // The item's period price is replaced by the sum over its sub-items, then handled like a
        // direct PeriodPostPrice edit.
        item.PeriodPostPrice = item.OutgoingInvoiceSubItem.Sum(p => p.PeriodPostPrice);
        ItemPeriodPostPriceModified(item, invoice);
    }

    private void ItemPeriodPostPriceModified(OutgoingInvoiceItem item, OutgoingInvoice invoice)
    {
        CalculateItemPeriodQuantityFromPostPrice(item);
        CalculateItemPeriodPercent(item);
        CalculateItemTotals(item);

        RecalculateInvoice(invoice);
    }

    private static void CalculateItemAmounts(OutgoingInvoiceItem item)
    {
        // For a total of 16 and a previous quantity of 10, the period quantity is 6, which becomes
        // a period post price of 300 at a unit price of 50.
        item.PeriodQuantity = item.TotalQuantity - item.PreviousQuantity;
        CalculateItemPeriodPostPriceFromQuantity(item);
        CalculateItemPeriodPercent(item);
    }

    private static void CalculateItemPeriodPostPriceFromQuantity(OutgoingInvoiceItem item)
    {
        item.PeriodPostPrice = item.PeriodQuantity * item.OriginalUnitPrice;
    }

    private static void CalculateItemPeriodQuantityFromPostPrice(OutgoingInvoiceItem item)
    {
        item.PeriodQuantity =
            item.OriginalUnitPrice == 0 ? 0 : item.PeriodPostPrice / item.OriginalUnitPrice;
    }

    private static void CalculateTotalQuantityFromPostPrice(OutgoingInvoiceItem item)
    {
        item.TotalQuantity =
            item.OriginalUnitPrice == 0 ? 0 : item.TotalPostPrice / item.OriginalUnitPrice;
    }

    private static void CalculateItemPeriodPercent(OutgoingInvoiceItem item)
    {
        // The percent is taken against the original post price and is 0 when that price is 0.
        item.PeriodPercent = item.OriginalPostPrice == 0
            ? 0
            : item.PeriodPostPrice / item.OriginalPostPrice * 100;
    }

    private static void CalculateItemTotalPercent(OutgoingInvoiceItem item)
    {
        item.TotalPercent = item.OriginalPostPrice == 0
            ? 0
            : item.TotalPostPrice / item.OriginalPostPrice * 100;
    }

    private static void CalculateSubItemPeriodPostPrice(OutgoingInvoiceSubItem sub)
    {
        sub.PeriodPostPrice = sub.PeriodQuantity * sub.OriginalUnitPrice;
    }

    private static void CalculateSubItemPeriodPercent(OutgoingInvoiceSubItem sub)
    {
        sub.PeriodPercent = sub.OriginalPostPrice == 0
            ? 0
            : sub.PeriodPostPrice / sub.OriginalPostPrice * 100;
    }

    private static void CalculateSubItemPeriodQuantity(OutgoingInvoiceSubItem sub)
    {
        // For OriginalQuantity 40 and PeriodPercent 25, the period quantity is 10.
        sub.PeriodQuantity = sub.OriginalQuantity * sub.PeriodPercent / 100;
    }

    #endregion Recalculate
}
