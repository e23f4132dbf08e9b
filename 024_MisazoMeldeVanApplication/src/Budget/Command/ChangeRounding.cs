using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Request to change rounding precision and its target on the given budgets.
/// </summary>
/// <param name="BudgetIds">Unique identifiers of the budgets.</param>
/// <param name="Precision">The new precision.</param>
/// <param name="Rounding">The new rounding.</param>
/// <param name="Project">The project in which the budgets are.</param>
public record ChangeRounding(Guid[] BudgetIds, decimal Precision, RoundingAppliedTo Rounding, IReadonlyProject Project) : IRequest<bool>;
