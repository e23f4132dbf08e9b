using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Request to change rounding precision and its target on the given budgets.
/// </summary>
public record ChangeRounding(Guid[] BudgetIds, decimal Precision, RoundingAppliedTo Rounding, IReadonlyProject Project) : IRequest<bool>;
