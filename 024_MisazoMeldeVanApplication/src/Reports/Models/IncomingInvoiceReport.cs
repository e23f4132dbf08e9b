/*
 * Models a report of incoming invoices for a period. Items tied to projects and items with no
 * project go into two lists, and both start empty rather than null. Each item carries project,
 * cost group, resource group, tender, addition and invoice data, plus joined labels and
 * percentages derived from its amounts. Items nest through SubItems, so one row can group child
 * rows.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class IncomingInvoiceReport
    {
        public Company Company { get; set; }

        public string Period { get; set; }
        
        public string ProjectName { get; set; }

        public List<IncomingInvoiceItem> Items { get; set; } = new List<IncomingInvoiceItem>();

        public List<IncomingInvoiceItem> NonProjectItems { get; set; } = new List<IncomingInvoiceItem>();
    }

    public class IncomingInvoiceItem
    {
        public Guid? ProjectId { get; set; }

        public string ProjectNumber { get; set; }

        public string ProjectName { get; set; }

        /// <summary>
        /// Joins number and name with a space and trims, so a missing number leaves just the name.
        /// </summary>
        public string ProjecNumberAndName => (ProjectNumber + " " + ProjectName).Trim();

        public Guid? CostGroupId { get; set; }

        public string CostGroupCode { get; set; }

        public string CostGroupDescription { get; set; }

        public string CostGroupCodeAndDescription => (CostGroupCode + " " + CostGroupDescription).Trim();

        public Guid? ResourceGroupId { get; set; }

        public string ResourceGroupName { get; set; }

        public Guid? TenderId { get; set; }

        public string TenderName { get; set; }

        public int TenderSequenceNr { get; set; }

        /// <summary>
        /// TenderSequenceNr is an int and always prints, 0 included; Trim only removes the trailing
        /// space when TenderName is null or empty.
        /// </summary>
        public string TenderNrAndName => $"{TenderSequenceNr} {TenderName}".Trim();

        public string TenderOrderNr { get; set; }

        public decimal CalculatedCost { get; set; }

        /// <summary>
        /// Gives Amount as a percent of CalculatedCost: 250 against 1000 gives 25. A zero
        /// calculated cost returns 0 instead of throwing on division.
        /// </summary>
        public decimal TotalPercent => CalculatedCost != 0 ? Amount / CalculatedCost * 100 : 0;

        public decimal InvoicedPercent { get; set; }

        /// <summary>
        /// Turns a percentage back into money: InvoicedPercent 40 of CalculatedCost 500 gives 200.
        /// </summary>
        public decimal InvoicedCost => InvoicedPercent * CalculatedCost / 100;

        public string AdditionName { get; set; }

        public string AdditionNumber { get; set; }

        public AdditionType? AdditionType { get; set; }

        /// <summary>
        /// Get-only and created empty, so callers add children to this list rather than assigning a
        /// new one.
        /// </summary>
        public List<IncomingInvoiceItem> SubItems { get; } = new List<IncomingInvoiceItem>();

        public Guid? InvoiceId { get; set; }

        public Guid? CustomerId { get; set; }

        public string CustomerName { get; set; }

        public DateTime? InvoiceArrived { get; set; }

        public DateTime? InvoiceDate { get; set; }

        public DateTime? InvoiceDeadline { get; set; }

        public string InvoiceNr { get; set; }

        public string OrderNr { get; set; }

        public decimal Amount { get; set; }

        public string AdditionFullName
        {
            get
            {
                // Returns null when no addition type is set. Otherwise it builds a temporary
                // Addition entity from the three addition fields only to read its Fullname.
                return AdditionType == null ? null : new Domain.Entities.Addition() { Name = AdditionName, AdditionType = AdditionType.Value, Number = AdditionNumber }.Fullname;
            }
        }

        public Guid Id { get; set; }

        public DateTime? PeriodFrom { get; set; }

        public DateTime? PeriodTo { get; set; }

    }
}
