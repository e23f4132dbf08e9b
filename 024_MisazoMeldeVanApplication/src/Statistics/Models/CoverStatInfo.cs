/*
 * Pairs a post number and resource name with a calculated and a resource markup percentage.
 */
namespace Misazo.MeldeVan.Application.Statistics.Models;

public class CoverStatInfo
{
    public string? PostNr { get; set; }
    public string? ResourceName { get; set; }
    public decimal CalculatedMarkupPercent { get; set; }
    public decimal ResourceMarkupPercent { get; set; }
}
