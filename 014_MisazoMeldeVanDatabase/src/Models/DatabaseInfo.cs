/*
 * Holds size, recovery-model, backup and power-plan details of one database. Free space is derived
 * rather than stored.
 */
namespace Misazo.MeldeVan.Database.Models;

public class DatabaseInfo
{
    public decimal LogFileSizeMb { get; set; }
    public decimal DatabaseFileSizeMb { get; set; }
    public decimal DatabaseUsedMb { get; set; }
    public decimal LogUsedMb { get; set; }
    /// <summary>
    /// Free space is file size minus used space, for example 100 minus 60 gives 40 MB.
    /// </summary>
    public decimal DatabaseFreeMb => DatabaseFileSizeMb - DatabaseUsedMb;
    public decimal LogFreeMb => LogFileSizeMb - LogUsedMb;
    public string RecoveryModel { get; set; }
    public DateTime? LastLogBackup { get; set; }
    public DateTime? LastDatabaseBackup { get; set; }
    public string PowerPlan { get; set; }
    public bool PowerPlanWarning { get; set; }
}
