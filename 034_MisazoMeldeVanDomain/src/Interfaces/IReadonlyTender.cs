/*
 * Read-only view of a tender in a project: type and status, ordering, delivery address and
 * deadlines, optional description text, worker and addition links, and JSON properties kept as a
 * string.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyTender
    {
        Guid Id { get; }
        string Name { get; }
        TenderType TenderType { get; }
        TenderStatus TenderStatus { get; }
        Guid ProjectId { get; }
        int SequenceNr { get; }
        string DeliveryAddress { get; }
        string Place { get; }
        string Zip { get; }
        DateTime? DeliveryDeadline { get; }
        Guid? DescriptionTextId { get; }
        DateTime? OfferDeadline { get; }
        DateTime Modified { get; }
        Guid? WorkerId { get; }
        DateTime Created { get; }
        Guid? AdditionId { get; }
        string JsonProperties { get; }
        string ProductionCode { get; }
    }
}
