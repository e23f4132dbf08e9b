/*
 * Read-only view of a production plan task in a project, with optional start and deadline dates
 * and a sequence number.
 */
using System;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyProductionPlan
    {
        Guid Id { get; }
        string TaskDescription { get; }
        DateTime? StartDate { get; }
        DateTime? DeadlineDate { get; }
        Guid ProjectId { get; }
        DateTime Modified { get; }
        int SequenceNr { get; }
        DateTime Created { get; }
    }
}
