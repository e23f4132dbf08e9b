/*
 * Asks for the given budgets' post prices to be adjusted.
 */
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record AdjustPrice(Guid[] BudgetIds, decimal TotalPrice, IReadonlyProject Project) : IRequest<bool>;
