using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Carries the calculation with its budget line and a read-only view of the project.
/// </summary>
public record SaveCalculation(Calculation Calculation, Domain.Entities.Budget Budget, IReadonlyProject Project) : IRequest<SaveCalculationResult>;

public class SaveCalculationResult {
	/// <summary>
	/// Tells the caller whether the resource bank should be reloaded after saving.
	/// </summary>
	public bool ReloadResourceBank { get; set; }
}
