/*
 * Rebus message identifying the database to sync; Rebus discards it if not received within twenty
 * seconds.
 */
using Rebus.Messages;

namespace Misazo.MeldeVan.Messaging.EventTopics;

[Header("rbs2-time-to-be-received", "00:00:20")]
public class SyncWithVismaArgs
{
    public required Guid DatabaseId { get; init; }
}
