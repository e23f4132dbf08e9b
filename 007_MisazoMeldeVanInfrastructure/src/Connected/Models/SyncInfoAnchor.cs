/*
 * Keeps the upload and download timestamps of a sync record at the precision left by
 * WithoutMilliseconds and only lets them move forward; the record's anchor is the later of the
 * two.
 */
using System.Diagnostics.CodeAnalysis;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

internal static class SyncInfoAnchor
{
    public static DateTime Normalize(DateTime timestamp)
    {
        return timestamp.WithoutMilliseconds();
    }

    [return: NotNullIfNotNull(nameof(timestamp))]
    public static DateTime? Normalize(DateTime? timestamp)
    {
        return timestamp.HasValue ? timestamp.Value.WithoutMilliseconds() : null;
    }

    /// <summary>
    /// Null-aware maximum: a single value wins over null, two nulls give null, and on a tie the
    /// left value is returned.
    /// </summary>
    public static DateTime? Latest(DateTime? left, DateTime? right)
    {
        var leftTimestamp = Normalize(left);
        var rightTimestamp = Normalize(right);

        if (leftTimestamp.HasValue && rightTimestamp.HasValue)
        {
            return leftTimestamp.Value >= rightTimestamp.Value
                ? leftTimestamp
                : rightTimestamp;
        }

        return leftTimestamp ?? rightTimestamp;
    }

    public static DateTime? Latest(IEnumerable<DateTime?> timestamps)
    {
        // Folds from null, so an empty sequence gives null.
        return timestamps.Aggregate(null as DateTime?, Latest);
    }

    public static void UpdateUploadAnchor(this ISyncInfo syncInfo, DateTime? modified)
    {
        if (syncInfo == null) return;

        var normalized = Normalize(modified);
        // A null time never clears an existing anchor, and Latest never moves it back, so an older
        // modified time leaves it unchanged.
        if (normalized == null && syncInfo.UploadModified != null) return;

        syncInfo.UploadModified = Latest(syncInfo.UploadModified, normalized);
    }

    public static void UpdateDownloadAnchor(this ISyncInfo syncInfo, DateTime? modified)
    {
        if (syncInfo == null) return;

        var normalized = Normalize(modified);
        // Same rule for the download anchor.
        if (normalized == null && syncInfo.DownloadModified != null) return;

        syncInfo.DownloadModified = Latest(syncInfo.DownloadModified, normalized);
    }

    public static DateTime? Anchor(this ISyncInfo syncInfo)
    {
        return syncInfo == null ? null : Latest(syncInfo.DownloadModified, syncInfo.UploadModified);
    }
}
