/*
 * Read-only view of a subcontractor on a tender, with optional customer and contact links,
 * invitation and offer dates, a markup, an order number and a deletion flag.
 */
using System;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlySubcontractor
    {
        Guid Id { get; }
        Guid? CustomerId { get; }
        Guid? CustomerContactPersonId { get; }
        DateTime? InvitationDate { get; }
        DateTime? FirstOfferDate { get; }
        DateTime? SecondOfferDate { get; }
        string Notes { get; }
        Guid TenderId { get; }
        DateTime Modified { get; }
        DateTime Created { get; }
        bool IsDeleted { get; }
        decimal MarkupPercent { get; }
        string OrderNr { get; }
    }
}
