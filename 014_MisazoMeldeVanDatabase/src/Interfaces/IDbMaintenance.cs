using Misazo.MeldeVan.Database.Models;

namespace Misazo.MeldeVan.Database.Interfaces;

public interface IDbMaintenance
{
    Task ShrinkLogFileAsync();
        
    /// <summary>
    /// Only indexes at or above minPercentage fragmentation are meant to be returned.
    /// </summary>
    Task<List<IndexStats>> GetFragmentationInfoAsync(int minPercentage);
        
    Task IndexOptimizeAsync();
        
    /// <summary>
    /// The callback receives progress values, possibly null; the result maps each table that could
    /// not be cleared to the reasons.
    /// </summary>
    Task<Dictionary<string, List<string>>> ClearSoftDeletedRecordsAsync(Action<int?> callback);
        
    Task<DatabaseInfo> GetDatabaseInfoAsync();

    Task BackupToDiskAsync(string dir, CancellationToken cancellationToken = default );
    
    Task BackupToUrlAsync(string url, string credential, string sasToken, CancellationToken cancellationToken = default);

    Task<bool> IsAzureSqlDatabaseAsync();
}
