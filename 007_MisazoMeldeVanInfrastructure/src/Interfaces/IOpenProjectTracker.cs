using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IOpenProjectTracker
{
    /// <summary>
    /// The ids of the open projects that show a budget.
    /// </summary>
    List<Guid> GetOpenBudgets();
}
