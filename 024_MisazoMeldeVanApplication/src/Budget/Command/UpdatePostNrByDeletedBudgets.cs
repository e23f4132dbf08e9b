/*
 * A MediatR request with all budgets and the budgets to delete, answered with a bool.
 */
using MediatR;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    public record UpdatePostNrByDeletedBudgets(List<Misazo.MeldeVan.Domain.Entities.Budget> AllBudgets, List<IReadonlyBudget> DeleteBudgets) : IRequest<bool>
    {
    }
}
