namespace Misazo.MeldeVan.Domain.Enums;

/// <summary>
/// Whether an outgoing invoice is approved; a new invoice starts as NotApproved (0).
/// </summary>
public enum OutgoingInvoiceStatus : byte
{
    NotApproved = 0,
    Approved = 1
}
