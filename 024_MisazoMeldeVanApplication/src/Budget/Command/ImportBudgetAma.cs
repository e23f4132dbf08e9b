/*
 * Declares an import request carrying a project, optional addition and import items.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

using MediatR;
using Misazo.MeldeVan.Domain.Custom;

public record ImportBudgetAma(Guid ProjectId, Guid? AdditionId, IList<BudgetImportItem> ImportItems) : IRequest;
