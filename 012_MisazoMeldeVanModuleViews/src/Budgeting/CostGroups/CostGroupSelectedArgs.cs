namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

/// <summary>
/// The cost group chosen in the cost group panel.
/// </summary>
public class CostGroupSelectedArgs(Guid costGroupId) : EventArgs
{
    public Guid CostGroupId { get; } = costGroupId;
}
