/*
 * Carries a project id set once through the constructor; the id cannot be changed afterwards.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class RefreshMasterProjectBoard
    {
        public RefreshMasterProjectBoard(Guid projectId)
        {
            ProjectId = projectId;
        }

        public Guid ProjectId { get; }
    }
}
