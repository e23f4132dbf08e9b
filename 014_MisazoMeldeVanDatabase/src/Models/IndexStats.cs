/*
 * Fragmentation percentage of one index on one table.
 */
namespace Misazo.MeldeVan.Database.Models;

public class IndexStats
{
    public string IndexName { get; set; }
    public string TableName { get; set; }
    public decimal FragPercent { get; set; }
}
