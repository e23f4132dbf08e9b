/*
 * Mutable holder for a single project id, which defaults to Guid.Empty.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ProductionPlanModifiedArgs
    {
        public Guid ProjectId { get; set; }
    }
}
