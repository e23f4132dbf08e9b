/*
 * Holds one invoice booked against an addition: its date, number, order, invoiced amount, and the
 * post price the amount is measured against.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Domain.Custom;

public class AdditionInvoice
{
    public Guid AdditionId { get; set; }
    public int SequenceNr { get; set; }
    public DateTime InvoiceDate { get; set; }
    public string InvoiceNr { get; set; }
    public decimal Invoiced { get; set; }
    public decimal PostPrice { get; set; }
    /// <summary>
    /// This is the percentage of the post price already invoiced. For example, 250 invoiced of 1000
    /// gives 25. When PostPrice is zero or negative it gives 0 rather than dividing.
    /// </summary>
    public decimal InvoicedPercent => PostPrice > 0 ? Invoiced / PostPrice * 100 : 0;
}
