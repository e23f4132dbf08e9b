using MediatR;
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Command
{
	/// <summary>
	/// Represents the required budget parameters for deleting.
	/// </summary>
	/// <param name="BudgetId">Unique identifier of the budget.</param>
	public record DeleteBudgetDescription(Guid BudgetId) : IRequest;

	/// <summary>
	/// Represents a command handler containing business logic which is responsible for removing budget description.
	/// </summary>
	public class DeleteBudgetDescriptionHandler : IRequestHandler<DeleteBudgetDescription>
	{
		private IApplicationDbContext db;

		/// <summary>
		/// Creates a new <see cref="DeleteBudgetDescriptionHandler"/> instance.
		/// </summary>
		/// <param name="db">Entity Framework database access.</param>
		public DeleteBudgetDescriptionHandler(IApplicationDbContext db) => this.db = db;

		#region IRequestHandler

		/// <summary>
		/// Executes a command to mark the budget description as deleted.
		/// </summary>
		/// <param name="request">Command parameters.</param>
		/// <param name="cancel">Cancellation token.</param>
		public Task Handle(DeleteBudgetDescription request, CancellationToken cancel) => db.SoftDeleteAsync<Domain.Entities.BudgetDescription>(c => c.BudgetId == request.BudgetId, cancel);

		#endregion
	}
}
