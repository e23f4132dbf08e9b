/*
 * Two independent boolean flags for budget data and additions, both false by default.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ReloadAdditionArgs
{
    public bool ReloadBudgetData { get; set; }
    public bool ReloadAdditions { get; set; }
}
