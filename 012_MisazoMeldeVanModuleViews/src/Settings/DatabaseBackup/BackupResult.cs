using OneOf;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;

/// <summary>
/// Where a finished backup was written: a folder for a disk backup, a blob URL for an Azure one.
/// </summary>
public class BackupSuccess
{
    public string? Directory { get; set; }

    public string? Url { get; set; }
}

/// <summary>
/// A backup either succeeds or ends with the exception that stopped it.
/// </summary>
[GenerateOneOf]
public partial class BackupResult : OneOfBase<BackupSuccess, Exception>
{
}
