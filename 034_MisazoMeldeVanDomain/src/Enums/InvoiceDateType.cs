/*
 * Picks which invoice date is meant, stored as an int. None is 7, its list position, not 0, so the
 * zero default is Invoice.
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Invoice)]
public enum InvoiceDateType
{
    Invoice = 0,
        Received = 1,
        Due = 2,
    DueDate = Due,
    InvoiceArrived = Received,
    InvoiceCreated = Invoice,
    InvoiceDate = Invoice,
    None = 7,
    PaymentDue = Due,
    ReceivedDate = Received
}
