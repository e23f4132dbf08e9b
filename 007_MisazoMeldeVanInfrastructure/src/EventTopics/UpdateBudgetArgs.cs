/*
 * Carries one settable project id, which is Guid.Empty if never set.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class UpdateBudgetArgs
    {
        public Guid ProjectId { get; set; }
    }
}
