using MediatR;
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command
{
	/// <summary>
	/// Represents the required budget parameters for deleting.
	/// </summary>
	/// <param name="BudgetIds">Unique identifiers of the budgets.</param>
	public record DeleteBudgetRange(Guid[] BudgetIds) : IRequest;

}
