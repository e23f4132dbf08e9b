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
        AdditionTax = 7
}
