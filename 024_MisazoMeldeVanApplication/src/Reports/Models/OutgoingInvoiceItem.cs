/*
 * One line of an outgoing invoice tied to a budget post. It holds the original quantity, price and
 * VAT rate, plus the previous, period and total quantities and prices. VAT is derived from the
 * period price only. The addition fields build a readable label, and the invoice fields identify
 * the invoice the line comes from.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class OutgoingInvoiceItem
    {
        public Guid OutgoingInvoiceId { get; set; }

        public string PostNr { get; set; }

        public string UnitName { get; set; }

        public string Notes { get; set; }

        public string BudgetDescription { get; set; }

        public decimal OriginalQuantity { get; set; }

        public decimal OriginalUnitPrice { get; set; }

        public decimal OriginalPostPrice { get; set; }

        public decimal OriginalVatRate { get; set; }

        public decimal PeriodQuantity { get; set; }

        public decimal PeriodPostPrice { get; set; }

        /// <summary>
        /// Uses the original VAT rate: PeriodPostPrice 400 at 25 gives 100, so
        /// PeriodPostPricePlusVatAmount is 500.
        /// </summary>
        public decimal VatAmount => PeriodPostPrice * OriginalVatRate / 100;

        public decimal PeriodPostPricePlusVatAmount => PeriodPostPrice + VatAmount;

        public decimal PreviousQuantity { get; set; }

        public decimal PreviousPostPrice { get; set; }

        public decimal TotalQuantity { get; set; }

        public decimal TotalPostPrice { get; set; }

        public decimal TotalPercent { get; set; }
    
        public Budget Budget { get; set; }

        public AdditionType AdditionType { get; set; }

        public string AdditionNumber { get; set; }

        public string AdditionName { get; set; }

        /// <summary>
        /// GetName comes from the extension methods imported from Domain.Extensions.
        /// </summary>
        public string AdditionTypeName => AdditionType.GetName();

        /// <summary>
        /// Each part is added only when present. AdditionNumber "2" with an empty name gives the
        /// type name followed by " nr 2". With both empty, only the type name remains.
        /// </summary>
        public string AdditionFullname => AdditionTypeName + (!string.IsNullOrEmpty(AdditionNumber) ? " nr " + AdditionNumber : string.Empty) + (!string.IsNullOrEmpty(AdditionName) ? " / " + AdditionName : string.Empty);

        public int? InvoiceSequenceNr { get; set; }

        public DateTime? InvoiceDate { get; set; }

        public string InvoiceNr { get; set; }
    }
}
