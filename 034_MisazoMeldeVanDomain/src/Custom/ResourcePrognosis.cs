/*
 * Carries a resource's quantity and cost for one activity, year and period, with names in place of
 * ids.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class ResourcePrognosis
{
    public string ResourceName { get; set; }

    public string ResourceGroupName { get; set; }

    public string ActivityName { get; set; }

    public int Year { get; set; }

    public int Period { get; set; }

    public decimal Quantity { get; set; }

    public decimal Cost { get; set; }
}
