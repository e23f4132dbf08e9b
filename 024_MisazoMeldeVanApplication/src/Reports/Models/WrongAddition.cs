/*
 * One addition listed in a report. Its WrongAdditionRow lists are split by source: incoming
 * invoices, time work, outgoing invoices, items and productions. It also carries the addition's
 * name, status, number, approved amount, date and item count.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models;

public class WrongAddition
{
    public string AdditionName { get; set; }
    public AdditionStatus Status { get; set; }
    public List<WrongAdditionRow> IncomingInvoices { get; set; }
    public List<WrongAdditionRow> Timeworks { get; set; }
    public List<WrongAdditionRow> OutgoingInvoices { get; set; }
    public string ProjectName { get; set; }
    public string Nr { get; set; }
    public decimal ApprovedAmount { get; set; }
    public DateTime Date { get; set; }
    public int ItemCount { get; set; }
    public List<WrongAdditionRow> Items { get; set; }
    public List<WrongAdditionRow> Productions { get; set; }
    /// <summary>
    /// The Project property is typed as the domain Addition entity.
    /// </summary>
    public Misazo.MeldeVan.Domain.Entities.Addition Project { get; set; }
}
