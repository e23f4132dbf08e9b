/*
 * Single mutable project id holder, the same shape as TenderBudgetChangedArgs.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class TendersModifiedArgs
    {
        public Guid ProjectId { get; set; }
    }
}
