/*
 * Holds one addition as a report prints it: its references, texts, change flags, dates and prices.
 * The enum fields are turned into display text through GetName from the domain extensions.
 * Calculated properties build the invoice-address check, a heading and a file name from these
 * stored values. Nothing is cached, so each read reflects the current property values.
 */
using Misazo.MeldeVan.Domain.Enums;

using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Addition
    {
        public AdditionSpec Spec { get; set; }
        public AdditionType AdditionType { get; set; }
        public AdditionStatus AdditionStatus { get; set; }
        public string OfferActualPeriod { get; set; }
        public bool IsWarned { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public DateTime? WarningDate { get; set; }
        public string Reference { get; set; }
        public string InvoiceAddress { get; set; }
        /// <summary>
        /// An address made only of spaces or line breaks counts as absent, so it does not replace a
        /// customer address elsewhere.
        /// </summary>
        public bool HasAddress => !string.IsNullOrWhiteSpace(InvoiceAddress);
        public string DescriptionRtf { get; set; }
        public string DescriptionPlain { get; set; }
        public string CompensationConsequenceRtf { get; set; }
        public string ProgressConsequenceRtf { get; set; }
        public string ConsequenceRtf { get; set; }
        public string ReasonRtf { get; set; }
        public string WorkerName { get; set; }
        public string CustomerContactPerson { get; set; }

        public AdditionReason AdditionReason { get; set; }
        public AdditionPriceChange AdditionPriceChange { get; set; }
        public AdditionCostSpecification AdditionCostSpecification { get; set; }
        public bool IsPriceChanged { get; set; }
        public bool IsCostChanged { get; set; }
        public bool IsBasisCostChanged { get; set; }
        public bool IsDeadlineChanged { get; set; }
        public bool IsUnitPriceChanged { get; set; }
        public bool IsUnknownChanged { get; set; }
        public string DeadlineDelayReason { get; set; }
        public DateTime? AnswerDeadlineDate { get; set; }
        public string AdditionalOrderNr { get; set; }
        public DateTime? AdditionalOrderDate { get; set; }
        public AdditionCostBasis AdditionCostBasis { get; set; }
        public PriceType PriceType { get; set; }
        /// <summary>
        /// Each Name property calls GetName on every read rather than storing text, so changing the
        /// enum value changes the printed label at once.
        /// </summary>
        public string PriceTypeName => PriceType.GetName();
        public string AdditionReasonName => AdditionReason.GetName();
        /// <summary>
        /// ToUpper without arguments follows the current culture, so the result can vary with the
        /// thread's culture settings.
        /// </summary>
        public string AdditionTypeNameUpper => AdditionType.GetName().ToUpper();
        public string AdditionTypeName => AdditionType.GetName();
        public string AdditionStatusName => AdditionStatus.GetName();
        public string AdditionPriceChangeName => AdditionPriceChange.GetName();
        public string AdditionCostSpecificationName => AdditionCostSpecification.GetName();
        public string Comments { get; set; }
        public string ContractStandardName { get; set; }
        public string Letter1 { get; set; }
        public string Letter2 { get; set; }
        public string DeliveryTerm { get; set; }
        public decimal BudgetPostPrice { get; set; }

        /// <summary>
        /// With a type name "T", Number "7" and Name "Roof", this gives "T 7 / Roof"; a null Number
        /// or Name leaves an empty gap between the separators.
        /// </summary>
        public string FullName => $"{AdditionTypeName} {Number} / {Name}";
        /// <summary>
        /// String concatenation treats a null Number as empty, so a missing number gives the type
        /// name followed by a bare underscore.
        /// </summary>
        public string Filename => AdditionTypeName + "_" +Number;
    }
}
