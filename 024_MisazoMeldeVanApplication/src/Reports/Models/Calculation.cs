/*
 * Holds one budget calculation row for reports. It stores price, cost, quantity and rate values,
 * derives a contribution margin and a VAT amount from them, and reads the linked Budget for the
 * margin.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Calculation : ICalculationComparable
    {
        public decimal PostPrice { get; set; }

        public decimal ResourceQuantity { get; set; }

        public string ResourceName { get; set; }

        public decimal VatRate { get; set; }

        public string UnitName { get; set; }

        public string Formula { get; set; }

        public decimal UnitQuantity { get; set; }

        public decimal ResourceSelfCost { get; set; }

        public decimal PostCost { get; set; }

        public decimal MarkupPercent { get; set; }

        public decimal PostPriceUnrounded { get; set; }

        public decimal LossPercent { get; set; }

        public string Notes { get; set; }

        public Guid Id { get; set; }

        public Guid BudgetId { get; set; }

        public Guid? ParentId { get; set; }

        public DateTime Created { get; set; }

        public int SequenceNr { get; set; }

        public decimal Sequence { get; set; }

        /// <summary>
        /// When Budget.Quantity is 0 the unrounded post price replaces PostPrice; cost is
        /// ResourceQuantity times ResourceSelfCost. Example: PostPrice 120, ResourceQuantity 2 and
        /// ResourceSelfCost 40 give 40. A null Budget throws here.
        /// </summary>
        public decimal ContributionMargin => (Budget.Quantity == 0 ? PostPriceUnrounded : PostPrice) - ResourceQuantity * ResourceSelfCost;

        /// <summary>
        /// VatRate is a percentage, and only the VAT part is returned: PostPrice 200 at rate 25
        /// gives 50.
        /// </summary>
        public decimal VatIncluded => PostPrice * VatRate / 100;

        public Budget Budget { get; set; }
    }
}
