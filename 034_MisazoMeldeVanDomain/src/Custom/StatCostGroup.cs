/*
 * Statistic rows for cost-group reporting: StatCostGroup holds a group's budget, hour and invoice
 * amounts and the rows behind them, and derives cost, price, margin and prognosis figures;
 * StatCostGroupRow is one budget line and StatIncomingInvoice one invoice. Group and row both have
 * an OnlyHours switch: when set, their amount getters return hours-only figures, summed from
 * CalcList for the group and read from the properties ending in Hours for the row, while setters
 * still write the ordinary backing fields. The derived properties read through those getters, so
 * flipping OnlyHours changes every total without reassigning anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Misazo.MeldeVan.Domain.Custom
{
    public class StatCostGroup
    {
        public Guid? CostGroupId { get; set; }
        public decimal HoursCost { get; set; }
        /// <summary>
        /// Tender and own invoice sums are stored apart and only added together here.
        /// </summary>
        public decimal InvoicesCost => InvoicesTenderCost + InvoicesOwnCost;
        public decimal InvoicesTenderCost { get; set; }
        public decimal InvoicesOwnCost { get; set; }

        public string Description { get; set; }
        public Enums.StatisticShowMode Type { get; set; }
        public List<StatCostGroupRow> BudgetList { get; set; }

        /// <summary>
        /// Per-resource-group calculations. In OnlyHours mode the cost and price getters below sum
        /// these instead of returning their stored values; with CalcList null the stored values are
        /// returned even then.
        /// </summary>
        public List<StatCostGroupCalc> CalcList { get; set; }

        public List<StatTimework> HourList { get; set; }
        public List<StatIncomingInvoice> InvoiceList { get; set; }

        public bool OnlyHours { get; set; }

        private decimal _originalCost;
        public decimal OriginalCost
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcOriginalCost) : _originalCost;
            set => _originalCost = value;
        }

        private decimal _originalPrice;
        public decimal OriginalPrice
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcOriginalPrice) : _originalPrice;
            set => _originalPrice = value;
        }

        private decimal _producedCost;
        public decimal ProducedCost
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcProducedCost) : _producedCost;
            set => _producedCost = value;
        }

        private decimal _correctedCost;
        public decimal CorrectedCost
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcCorrectedCost) : _correctedCost;
            set => _correctedCost = value;
        }

        private decimal _correctedPrice;
        public decimal CorrectedPrice
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcCorrectedPrice) : _correctedPrice;
            set => _correctedPrice = value;
        }

        private decimal _additionsCost;
        public decimal AdditionsCost
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcAdditionsCost) : _additionsCost;
            set => _additionsCost = value;
        }

        private decimal _additionsPrice;
        public decimal AdditionsPrice
        {
            get => OnlyHours && CalcList != null ? CalcList.Sum(p => p.CalcAdditionsPrice) : _additionsPrice;
            set => _additionsPrice = value;
        }

        /// <summary>
        /// Hours-only mode leaves invoices out of real cost entirely.
        /// </summary>
        public decimal InvoicesCost2 => OnlyHours ? 0 : InvoicesCost;
        public decimal RealCost => HoursCost + InvoicesCost2;
        /// <summary>
        /// Example: CorrectedCost 100 and AdditionsCost 20 give AdjustedCost 120; with ProducedCost
        /// 50 there is 70 left to produce, and HoursCost 30 plus invoices 10 give RealCost 40, so
        /// PrognosedCost is 110.
        /// </summary>
        public decimal AdjustedCost => CorrectedCost + AdditionsCost;
        public decimal AdjustedPrice => CorrectedPrice + AdditionsPrice;
        public decimal LeftToProduceCost => AdjustedCost - ProducedCost;
        public decimal PrognosedCost => RealCost + LeftToProduceCost;

        /// <summary>
        /// Same formula as PrognosedDb. With AdjustedPrice 150 and PrognosedCost 110 the margin is
        /// 40 and the percent is (1 - 110/150) * 100, about 26.67; a zero or negative AdjustedPrice
        /// gives 0 and avoids dividing by zero.
        /// </summary>
        public decimal ContributionMargin => AdjustedPrice - PrognosedCost;
        public decimal ContributionMarginPercent => AdjustedPrice > 0 ? (1 - (PrognosedCost / AdjustedPrice)) * 100 : 0;
        /// <summary>
        /// Measured against the original budget, so a corrected cost below the original gives a
        /// negative value.
        /// </summary>
        public decimal CorrectionsCost => CorrectedCost - OriginalCost;
        public decimal CorrectionsPrice => CorrectedPrice - OriginalPrice;
        /// <summary>
        /// Unlike LeftToProduceCost, this subtracts the actual spend rather than the produced
        /// value.
        /// </summary>
        public decimal RemainedCost => AdjustedCost - RealCost;
        public decimal OriginalDb => OriginalPrice - OriginalCost;
        public decimal CorrectionsDb => CorrectionsPrice - CorrectionsCost;
        public decimal AdditionsDb => AdditionsPrice - AdditionsCost;
        public decimal AdjustedDb => AdjustedPrice - AdjustedCost;
        public decimal PrognosedDb => AdjustedPrice - PrognosedCost;
        public Guid? ResourceGroupId { get; set; }
        public int? SequenceNr { get; set; }
    }

    /// <summary>
    /// One budget line. With OnlyHours set, each amount is read from its Hours counterpart, which
    /// is assigned independently of the ordinary value.
    /// </summary>
    public class StatCostGroupRow
    {
        public Guid BudgetId { get; set; }
        public Enums.StatisticShowMode Type { get; set; }
        public Guid? CostGroupId { get; set; }

        public bool IsAddition { get; set; }
        public string Postnr { get; set; }
        public string Description { get; set; }

        public bool OnlyHours { get; set; }

        public decimal PostPriceHours { get; set; }
        private decimal _postPrice;
        public decimal PostPrice
        {
            get => OnlyHours ? PostPriceHours : _postPrice;
            set => _postPrice = value;
        }

        public decimal PostCostHours { get; set; }
        private decimal _postCost;
        public decimal PostCost
        {
            get => OnlyHours ? PostCostHours : _postCost;
            set => _postCost = value;
        }
        
        public decimal CorrectedCostHours { get; set; }
        private decimal _correctedCost;
        public decimal CorrectedCost
        {
            get => OnlyHours ? CorrectedCostHours : _correctedCost;
            set => _correctedCost = value;
        }

        public decimal CorrectedPriceHours { get; set; }
        private decimal _correctedPrice;
        public decimal CorrectedPrice
        {
            get => OnlyHours ? CorrectedPriceHours : _correctedPrice;
            set => _correctedPrice = value;
        }

        public decimal ProducedCostHours { get; set; }
        private decimal _producedCost;
        public decimal ProducedCost
        {
            get => OnlyHours ? ProducedCostHours : _producedCost;
            set => _producedCost = value;
        }

        public decimal ProducedPriceHours { get; set; }
        private decimal _producedPrice;
        public decimal ProducedPrice
        {
            get => OnlyHours ? ProducedPriceHours : _producedPrice;
            set => _producedPrice = value;
        }

        /// <summary>
        /// Reads through the OnlyHours-aware getters, so it follows the current mode.
        /// </summary>
        public decimal LeftToProduceCost => CorrectedCost - ProducedCost;

        public int SequenceNr { get; set; }
        public string AdditionStatusName { get; set; }
        public string AdditionFullname { get; set; }
        public decimal LeftToProduce => PostPrice - ProducedPrice;
    }

    public class StatIncomingInvoice
    {
        public Guid? CostGroupId { get; set; }
        public Guid? CustomerId { get; set; }
        public Guid? ResourceGroupId { get; set; }
        public Guid? TenderId { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string InvoiceNr { get; set; }
        public decimal Amount { get; set; }
        public string CustomerName { get; set; }


        /// <summary>
        /// An invoice tied to a tender counts as Sub and any other as Own.
        /// </summary>
        public Enums.StatisticShowMode Type => TenderId.HasValue ? Enums.StatisticShowMode.Sub : Enums.StatisticShowMode.Own;
    }
}
