using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

/// <summary>
/// The experience calculations to apply to the budget posts, per project or per post.
/// </summary>
public class ApplyExpToPostArgs(List<ExperienceCalculation> calculations, bool byProject) : EventArgs
{
    public List<ExperienceCalculation> Calculations { get; } = calculations;

    public bool ByProject { get; } = byProject;
}
