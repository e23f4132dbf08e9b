/*
 * Represents one budget row for reports, with its identifiers, texts, quantities, costs, prices
 * and percentages. Derived amounts choose post totals when a quantity is present and unit values
 * when it is zero. Risk, markup and margin figures are all computed from that chosen cost and
 * price on each read.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Budget : IBudgetComparable, ISequenceNrComparable, IBudgetChapter
    {
        public int Nr { get; set; }
        public Guid Id { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? AdditionId { get; set; }
        public string WorkCode { get; set; }
        public string ExternalNoteRtf { get; set; }
        public Guid? DescriptionId { get; set; }
        public string DescriptionRtf { get; set; }
        public string DescriptionPlain { get; set; }
        public bool IsAlternative { get; set; }
        public bool IsOptional { get; set; }
        public string SequenceNr1 { get; set; }
        public string SequenceNr2 { get; set; }
        public string UnitName { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitCost { get; set; }
        public decimal PostCost { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal PostPrice { get; set; }
        public decimal MarkupPercent { get; set; }
        public decimal VatAmount { get; set; }
        public bool HasExternalNotes { get; set; }
        public string Notes { get; set; }
        public int? AddedRevNr { get; set; }
        public int? ExpiredRevNr { get; set; }
        public string ChapterPath { get; set; }
        public string PostNr { get; set; }
        public Guid? PostnrChapterId { get; set; }
        public string PriceInfoQuantities { get; set; }
        public decimal Risk1Percent { get; set; }
        public decimal Risk2Percent { get; set; }

        /// <summary>
        /// Parent holds the linked row itself, next to ParentId; the two are separate properties
        /// and are not kept in step here.
        /// </summary>
        public Budget Parent { get; set; }

        /// <summary>
        /// A zero quantity falls back to the unit values, so rows without a quantity still show
        /// cost and price.
        /// </summary>
        private decimal _cost => Quantity != 0 ? PostCost : UnitCost;
        private decimal _price => Quantity != 0 ? PostPrice : UnitPrice;
        /// <summary>
        /// VAT is always added to PostPrice, even for rows with zero quantity where the margin uses
        /// UnitPrice.
        /// </summary>
        public decimal VatIncluded => PostPrice + VatAmount;
        /// <summary>
        /// TotalCoverPercent divides this margin by the same chosen cost; for price 150 and cost
        /// 100 the margin is 50 and the percent is 50, and a zero cost gives zero instead of a
        /// division error.
        /// </summary>
        public decimal ContributionMargin => _price - _cost;

        /// <summary>
        /// Percentages are stored as whole numbers; PostCost 200 with quantity 4 and Risk1Percent 5
        /// gives 200 * 5 / 100 = 10.
        /// </summary>
        public decimal Risk1Amount => _cost * Risk1Percent / 100;
        public decimal Risk2Amount => _cost * Risk2Percent / 100;
        public decimal MarkupAmount => _cost * MarkupPercent / 100;

        /// <summary>
        /// Contribution margin percent
        /// </summary>
        public decimal TotalCoverPercent => _cost == decimal.Zero ? decimal.Zero : ContributionMargin / _cost * 100;

        public List<Calculation> Calculations { get; set; }

        public string LevelChapterPath { get; set; }
        public string LevelChapterName { get; set; }
        public int LevelChapterNr { get; set; }
    }
}
