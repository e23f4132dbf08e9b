/*
 * Rebus message naming one outgoing invoice in one database to export; the header drops it if
 * unreceived within twenty seconds.
 */
using Rebus.Messages;

namespace Misazo.MeldeVan.Messaging.EventTopics;

[Header("rbs2-time-to-be-received", "00:00:20")]
public class ExportToVismaArgs
{
    public required Guid DatabaseId { get; init; }

    public required Guid OutgoingInvoiceId { get; init; }
}
