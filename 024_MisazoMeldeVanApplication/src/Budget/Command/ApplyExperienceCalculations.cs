/*
 * Asks for experience calculations to be applied to budgets, optionally per calculation group or
 * by project.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record ApplyExperienceCalculations(List<ExperienceCalculation> Calculations,
	Guid[] BudgetIds,
	IReadonlyProject Project,
	Guid? CalculationGroupId,
	bool ByProject) : IRequest<ApplyExperienceCalculationsResult>;

public class ApplyExperienceCalculationsResult
{
	/// <summary>
	/// Set when the resource bank should be reloaded afterwards.
	/// </summary>
	public bool ReloadResourceBank { get; set; }
}
