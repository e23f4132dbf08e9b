/*
 * One row listed under a WrongAddition and linked to it by AdditionId. It has an optional date, a
 * name, an invoice number, a quantity, an amount and an int type.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models;

public class WrongAdditionRow
{
    public Guid AdditionId { get; set; }
    public bool CustomerFromAddition { get; set; }
    public DateTime? Date { get; set; }
    public string Name { get; set; }
    public string InvoiceNr { get; set; }
    public decimal Quantity { get; set; }
    public decimal Amount { get; set; }
    public int Type { get; set; }
}
