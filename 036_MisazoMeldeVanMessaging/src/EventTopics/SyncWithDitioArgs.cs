/*
 * Rebus message naming the database to sync; it expires after twenty seconds unreceived.
 */
using Rebus.Messages;

namespace Misazo.MeldeVan.Messaging.EventTopics;

[Header("rbs2-time-to-be-received", "00:00:20")]
public class SyncWithDitioArgs
{
    public required Guid DatabaseId { get; init; }
}
