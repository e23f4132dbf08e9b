using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models;

/// <summary>
/// A change order whose booked invoices and time sheet rows are listed for correction, grouped by
/// source.
/// </summary>
public class WrongAddition
{
    public string AdditionName { get; set; }
    public AdditionStatus Status { get; set; }
    public List<WrongAdditionRow> IncomingInvoices { get; set; }
    public List<WrongAdditionRow> Timeworks { get; set; }
    public List<WrongAdditionRow> OutgoingInvoices { get; set; }
}
