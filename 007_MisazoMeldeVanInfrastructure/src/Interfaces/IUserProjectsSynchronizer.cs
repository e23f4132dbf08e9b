using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface IUserProjectsSynchronizer
{
    /// <summary>
    /// Synchronizes the user's connected projects and returns the ids of the projects synchronized.
    /// </summary>
    Task<IEnumerable<Guid>> SyncUserProjectsAsync(Guid organizationId, Guid userId, CancellationToken ct = default);
}
