/*
 * Outgoing invoice kind as a byte. It has three localized kinds, RegularTax (5), ClosingTax (6)
 * and AdditionTax (7), plus None at 0, and values 1 to 4 are unused.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(None)]
public enum OutgoingInvoiceType : byte
{
    [Display(Description = "")]
        None = 0,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.OutgoingInvoiceType_REGULARTAX))]
        RegularTax = 5,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.OutgoingInvoiceType_CLOSINGTAX))]
        ClosingTax = 6,
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.OutgoingInvoiceType_ADDITIONTAX))]
        AdditionTax = 7,
        /// <summary>
        /// Most later names alias those three, so storing Interim, Progress or Standard gives back
        /// 5 with no trace of which name was used. Only Credit (14) and Workforce (35) add values.
        /// Deposit maps to ClosingTax (6), while depositinvoice maps to AdditionTax (7).
        /// </summary>
        Addition = AdditionTax,
        Additional = AdditionTax,
        Advance = RegularTax,
        Close = ClosingTax,
        ClosingNote = ClosingTax,
        Contractual = RegularTax,
        Credit = 14,
        Deposit = ClosingTax,
        Endringsmelding = AdditionTax,
        Endringsnota_Avstilling = ClosingTax,
        Endringsnota_Tillegg = AdditionTax,
        EngineeringHours = AdditionTax,
        Final = ClosingTax,
        FromAllowance = RegularTax,
        Interim = RegularTax,
        Invoice = RegularTax,
        Medok = AdditionTax,
        Mosrad = AdditionTax,
        NormalPeriodic = RegularTax,
        PartialDeliveryWithoutPrepayment = RegularTax,
        Period = RegularTax,
        Progress = RegularTax,
        Project = RegularTax,
        Regularization = ClosingTax,
        Standard = RegularTax,
        SummaryClosing = ClosingTax,
        SummaryNew = RegularTax,
        Workforce = 35,
        depositinvoice = AdditionTax
}
