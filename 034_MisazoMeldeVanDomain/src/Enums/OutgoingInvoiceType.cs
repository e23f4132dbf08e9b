using System.ComponentModel;

using Misazo.MeldeVan.Domain.Properties;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// The named types start at 5, and 1 to 4 are not assigned. The stored bytes must keep these
/// numbers. None (0) is the blank default.
/// </summary>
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
        Addition = 8,
        Additional = 9,
        Advance = 10,
        Close = 11,
        ClosingNote = 12,
        Contractual = 13,
        Credit = 14,
        Deposit = 15,
        Endringsmelding = 16,
        Endringsnota_Avstilling = 17,
        Endringsnota_Tillegg = 18,
        EngineeringHours = 19,
        Final = 20,
        FromAllowance = 21,
        Interim = 22,
        Invoice = 23,
        Medok = 24,
        Mosrad = 25,
        NormalPeriodic = 26,
        PartialDeliveryWithoutPrepayment = 27,
        Period = 28,
        Progress = 29,
        Project = 30,
        Regularization = 31,
        Standard = 32,
        SummaryClosing = 33,
        SummaryNew = 34,
        Workforce = 35,
        depositinvoice = 36
}
