using MediatR;

using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>Change markup percent of multiple budgets</summary>
public record ChangeBudgetMarkupPercent(Guid[] BudgetIds, decimal MarkupPercent, CoverType CoverType, IReadonlyProject Project) : IRequest<bool>;
