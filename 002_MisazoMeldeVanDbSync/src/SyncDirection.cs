/*
 * Flags choosing which copy directions a sync runs; Bidirectional sets both bits.
 */
namespace Misazo.MeldeVan.DbSync;

[System.Flags]
public enum SyncDirection
{
    SourceTarget = 1,
    TargetSource = 1 << 1,
    Bidirectional = SourceTarget | TargetSource,
    SourceToTarget = SourceTarget
}
