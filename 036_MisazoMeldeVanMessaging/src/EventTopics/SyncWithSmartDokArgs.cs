/*
 * Rebus message carrying only the database to sync; the header expires it after twenty seconds.
 */
using Rebus.Messages;

namespace Misazo.MeldeVan.Messaging.EventTopics;

[Header("rbs2-time-to-be-received", "00:00:20")]
public class SyncWithSmartDokArgs
{
    public required Guid DatabaseId { get; init; }
}
