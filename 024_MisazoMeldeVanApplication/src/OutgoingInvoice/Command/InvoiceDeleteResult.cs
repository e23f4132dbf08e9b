/*
 * Three delete outcomes, with Success as zero, so an unset value reads as Success.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;


public enum InvoiceDeleteResult
{
    Success,
    IsLastInvoice,
    Nothing
}
