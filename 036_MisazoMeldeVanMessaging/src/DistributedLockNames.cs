/*
 * Constant keys, one per sync or export job, shared so all instances lock identically.
 */
namespace Misazo.MeldeVan.Messaging;

public static class DistributedLockNames
{
    public const string SmartDokSync = "smartDok-sync";

    public const string VismaSync = "visma-sync";

    public const string VismaExport = "visma-export";

    public const string DitioSync = "ditio-sync";
}
