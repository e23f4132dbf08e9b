/*
 * Immutable project id wrapper; the constructor is the only place the id is set.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class RefreshPostnrLevelArgs
    {
        public RefreshPostnrLevelArgs(Guid projectId)
        {
            ProjectId = projectId;
        }

        public Guid ProjectId { get; }
    }
}
