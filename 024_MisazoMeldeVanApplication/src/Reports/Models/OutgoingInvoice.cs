/*
 * Holds an outgoing invoice's header data and amounts. The deposit for this period is subtracted
 * from the period amount, and VAT and the tax-included total are computed from that net figure.
 * The remaining prepayment and the maximum deposit are derived from the stored totals and
 * percentages.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class OutgoingInvoice
    {
        public OutgoingInvoiceType OutgoingInvoiceType { get; set; }

        public DateTime InvoiceDate { get; set; }

        public int SequenceNr { get; set; }

        public string InvoiceNr { get; set; }

        public string GeneralNotes { get; set; }

        public string InvoiceNotes { get; set; }

        public decimal TotalAmount { get; set; }

        public decimal PreviousAmount { get; set; }

        public decimal PeriodAmount { get; set; }

        /// <summary>
        /// PeriodAmount 10000 with DepositPeriodAmount 500 gives 9500. At VatRate 25 that makes
        /// VatAmount 2375 and AmountTaxIncluded 11875.
        /// </summary>
        public decimal AfterDepositAmount => PeriodAmount - DepositPeriodAmount;

        public decimal VatAmount => AfterDepositAmount * VatRate / 100;

        public decimal AmountTaxIncluded => AfterDepositAmount + VatAmount;

        public decimal Deposit { get; set; }

        public decimal DepositAmount { get; set; }

        public decimal DepositPreviousAmount { get; set; }

        public decimal DepositPeriodAmount { get; set; }

        public decimal PrepaymentAmount { get; set; }

        public decimal PrepaymentPeriodAmount { get; set; }

        public decimal PrepaymentTotalAmount { get; set; }

        /// <summary>
        /// PrepaymentAmount 5000 minus PrepaymentTotalAmount 3000 leaves 2000.
        /// </summary>
        public decimal PrepaymentRemainedAmount => PrepaymentAmount - PrepaymentTotalAmount;

        public decimal BudgetPostPrice { get; set; }

        public decimal DepositPeriodPercent { get; set; }

        /// <summary>
        /// MaxDepositPercent applies to the budget post price: 5 percent of 200000 gives 10000.
        /// </summary>
        public decimal MaxDeposit => BudgetPostPrice * MaxDepositPercent / 100;

        public decimal MaxDepositPercent { get; set; }

        public decimal VatRate { get; set; }

        public string InvoiceAddress { get; set; }

        public string InvoiceCheckAddress { get; set; }

        public string InvoiceContactPersonName { get; set; }

        public string InvoiceCheckContactPersonName { get; set; }
    }
}
