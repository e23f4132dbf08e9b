using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Domain.Custom
{
    /// <summary>
    /// One spreadsheet row read for an incoming invoice import.
    /// </summary>
    public partial class SpreadsheetInvoice
    {
        /// <summary>
        /// Properties without which the row cannot be imported; errors on any other property are
        /// minor.
        /// </summary>
        private static readonly string[] _mainValidationProperties =
            [nameof(CustomerCode), nameof(CustomerName), nameof(InvoiceNr), nameof(InvoiceDate), nameof(Amount)];

        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string SourceCustomerName { get; set; }
        public Guid? CustomerId { get; set; }
        public string InvoiceNr { get; set; }
        public string VoucherNr { get; set; }
        public string OrderNr { get; set; }
        public string ImportId { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public DateTime? InvoiceArrived { get; set; }
        public DateTime? InvoiceDeadline { get; set; }
        public decimal? Amount { get; set; }
        public string ProjectNr { get; set; }
        public Guid? ProjectId { get; set; }
        public string AdditionNr { get; set; }
        public Guid? AdditionId { get; set; }
        public string CostGroupCode { get; set; }
        public Guid? CostGroupId { get; set; }
        public string JsonProperties { get; set; }

        /// <summary>
        /// The row matches an invoice that already exists.
        /// </summary>
        public bool Existing { get; set; }

        /// <summary>
        /// Names of the properties whose value failed validation.
        /// </summary>
        public HashSet<string> InvalidProperties { get; set; } = [];
    }
}
