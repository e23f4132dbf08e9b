/*
 * One row of an invoicing plan. The totals after deposit and with VAT are derived from the stored
 * period, deposit and VAT amounts.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class InvoicingPlan
    {
        public int SequenceNr { get; set; }

        public string TypeName { get; set; }

        public DateTime? Date { get; set; }

        public decimal PeriodAmount { get; set; }

        public decimal DepositPeriodAmount { get; set; }

        /// <summary>
        /// Adds the two amounts, so PeriodAmount 1000 with DepositPeriodAmount -100 gives 900.
        /// </summary>
        public decimal AfterDepositPeriodAmount => PeriodAmount + DepositPeriodAmount;

        public decimal VatAmount { get; set; }

        public decimal AmountVatIncluded => AfterDepositPeriodAmount + VatAmount;

        public decimal DepositTotalAmount { get; set; }

        public decimal AfterDepositTotalAmount { get; set; }

        public decimal InvoicedPercent { get; set; }
    }
}
