/*
 * Holds a nullable project id, which stays null when it is not assigned.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ReloadInvoiceArgs
    {
        public Guid? ProjectId { get; set; }
    }
}
