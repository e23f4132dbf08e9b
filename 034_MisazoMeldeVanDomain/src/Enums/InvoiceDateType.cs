using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


/// <summary>
/// Invoice is 0, so unset dates refer to the invoice date.
/// </summary>
[DefaultValue(Invoice)]
public enum InvoiceDateType
{
    Invoice = 0,
        Received = 1,
        Due = 2,
    DueDate = 3,
    InvoiceArrived = 4,
    InvoiceCreated = 5,
    InvoiceDate = 6,
    None = 7,
    PaymentDue = 8,
    ReceivedDate = 9
}
