using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Carries the calculation with its budget line and a read-only view of the project.
/// </summary>
public record SaveCalculation(Calculation Calculation, Domain.Entities.Budget Budget, IReadonlyProject Project) : IRequest<SaveCalculationResult>
{
	/// <summary>
	/// Set when a nested calculation is edited, so its number is saved too.
	/// </summary>
	public bool IsNestCalculationEdit { get; init; }
}

public class SaveCalculationResult {
	/// <summary>
	/// Tells the caller whether the resource bank should be reloaded after saving.
	/// </summary>
	public bool ReloadResourceBank { get; set; }

	/// <summary>
	/// True when the saved calculation has child calculations.
	/// </summary>
	public bool IsSaveNestCalculation { get; set; }

	/// <summary>
	/// Number of rows the save wrote.
	/// </summary>
	public int Changes { get; set; }
}
