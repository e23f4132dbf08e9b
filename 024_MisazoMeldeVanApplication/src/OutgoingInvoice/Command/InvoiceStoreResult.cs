/*
 * Four store outcomes, with Success as zero and so the default value.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;



public enum InvoiceStoreResult
{
    Success,
    OnlyLastAllowed,
    Error,
    NoFieldValueChanged
}
