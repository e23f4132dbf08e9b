/*
 * Describes an outgoing invoice line: identity, budget link, original, period, previous and total
 * quantities and prices, notes and audit fields. Every member has both a getter and a setter, so
 * implementers expose them all as writable despite the interface name. In the nullable context
 * enabled here, the string members are non-nullable, and Completed and CompletedByUserId are the
 * only members that may hold null.
 */
#nullable enable
using System;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyOutgoingInvoiceItem
    {
        Guid Id { get; set; }

        Guid OutgoingInvoiceId { get; set; }

        string PostNr { get; set; }

        Guid BudgetId { get; set; }

        string BudgetDescription { get; set; }

        decimal OriginalQuantity { get; set; }

        decimal OriginalUnitPrice { get; set; }

        decimal OriginalPostPrice { get; set; }

        decimal OriginalVatRate { get; set; }

        decimal MeasurementsQuantity { get; set; }

        decimal PeriodQuantity { get; set; }

        decimal PeriodPostPrice { get; set; }

        decimal PeriodPercent { get; set; }

        decimal TotalQuantity { get; set; }

        decimal TotalPostPrice { get; set; }

        decimal TotalPercent { get; set; }

        string Notes { get; set; }

        decimal PreviousQuantity { get; set; }

        decimal PreviousPostPrice { get; set; }

        bool IsPrinted { get; set; }

        DateTime Modified { get; set; }

        DateTime Created { get; set; }

        bool IsDeleted { get; set; }

        string UnitName { get; set; }

        string AdditionInfo { get; set; }

        DateTime? Completed { get; set; }

        Guid? CompletedByUserId { get; set; }
    }
}
