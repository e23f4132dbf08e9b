/*
 * Lists the affected addition ids; the array starts empty rather than null.
 */
using System;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class OutgoingInvoiceModifiedArgs
    {
        public Guid[] AdditionIds { get; set; } = Array.Empty<Guid>();
    }
}
