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
        Due = 2
}
