/*
 * Per-resource-group calculation row that inherits every StatCostGroup total and adds quantity,
 * cost and price figures; a parent group's CalcList holds these and sums them in OnlyHours mode.
 */
using System;


namespace Misazo.MeldeVan.Domain.Custom
{
    public class StatCostGroupCalc : StatCostGroup
    {
        /// <summary>
        /// Hides the nullable base property: a null base value reads as Guid.Empty, while code
        /// holding a StatCostGroup reference still sees the nullable one.
        /// </summary>
        public new Guid ResourceGroupId { get => base.ResourceGroupId ?? default; set => base.ResourceGroupId = value; }
        public string ResourceGroupName { get; set; }

        public decimal CalcOriginalQuantity { get; set; }
        public decimal CalcCorrectionQuantity { get; set; }
        public decimal CalcAdditionsQuantity { get; set; }

        public decimal CalcOriginalCost { get; set; }
        public decimal CalcCorrectionCost { get; set; }
        public decimal CalcAdditionsCost { get; set; }

        public decimal CalcProducedCost { get; set; }
        public decimal CalcHoursCost { get; set; }

        /// <summary>
        /// Example: original 10, correction -2 and additions 3 give 11.
        /// </summary>
        public decimal CalcAdjustedQuantity => CalcCorrectionQuantity + CalcOriginalQuantity + CalcAdditionsQuantity;
        public decimal CalcAdjustedCost => CalcCorrectionCost + CalcOriginalCost + CalcAdditionsCost;

        public decimal CalcLeftToProduce => CalcAdjustedCost - CalcProducedCost;

        public decimal CalcOriginalPrice { get; set; }
        public decimal CalcAdditionsPrice { get; set; }
        public decimal CalcCorrectedPrice { get; set; }
        public decimal CalcCorrectedCost { get; set; }
    }
}
