using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class BudgetModifiedArgs
{
    /// <summary>
    /// Init-only, so the value is fixed when the event is raised.
    /// </summary>
    public bool IsCostLocked { get; init; }

    /// <summary>
    /// The project whose budget was modified.
    /// </summary>
    public Guid ProjectId { get; init; }
}
