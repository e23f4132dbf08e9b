/*
 * Invoicing plan kind as a byte: Regular (0, the default) or Closing (1).
 */
using System.ComponentModel;


namespace Misazo.MeldeVan.Domain.Enums;


[DefaultValue(Regular)]
public enum InvoicingPlanType : byte
{
    Regular = 0,
        Closing = 1
}
