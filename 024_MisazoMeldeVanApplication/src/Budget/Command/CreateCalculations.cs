using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command
{
	/// <summary>
	/// Represents the required job search parameters and service settings for creating calculations on budgets and their resources.
	/// </summary>
	/// <param name="ResourceTree">Tree of resources.</param>
	/// <param name="ResourceIds">Unique identifiers of resources.</param>
	/// <param name="Replaceable">A calculation for replacement.</param>
	/// <param name="SkipRelated">Should related resources be skipped during creation.</param>
	/// <param name="Budget">Selected budget.</param>
	/// <param name="Project">The project in which the operation is performed.</param>
	/// <param name="CalculationGroup">The calculation group in which the operation is performed.</param>
	public record CreateCalculations(ResourceTree ResourceTree,
		Guid[] ResourceIds, IReadonlyCalculation Replaceable, bool SkipRelated,
		Domain.Entities.Budget Budget, IReadonlyProject Project,
		IReadonlyCalculationGroup CalculationGroup) : IRequest<Calculation>;

	/// <summary>
	/// Represents a command handler containing business logic which is responsible for creating calculation hierarchy on the budget.
	/// </summary>
	public class CreateCalculationsHandler : IRequestHandler<CreateCalculations, Calculation>
	{
		private IApplicationDbContext db;
		private IRequestHandler<GetOrCreateResourcesForCalculations, System.Collections.Generic.List<Domain.Entities.Resource>> getOrCreateResourcesForCalculationsHandler;

		/// <summary>
		/// Creates a new <see cref="CreateCalculationsHandler"/> instance.
		/// </summary>
		/// <param name="db">Entity Framework database access.</param>
		/// <param name="getOrCreateResourcesForCalculationsHandler">The handler for creating or retrieving resource for calculations.</param>
		public CreateCalculationsHandler(IApplicationDbContext db, 
			IRequestHandler<GetOrCreateResourcesForCalculations, System.Collections.Generic.List<Domain.Entities.Resource>> getOrCreateResourcesForCalculationsHandler)
			=> (this.db, this.getOrCreateResourcesForCalculationsHandler) = (db, getOrCreateResourcesForCalculationsHandler);

		#region IRequestHandler

		/// <summary>
		/// Executes the request and returns a result of creation calculation.
		/// </summary>
		/// <param name="request">Query parameters.</param>
		/// <param name="cancel">Cancellation token.</param>
		/// <returns>Newly created calculation.</returns>
		public async Task<Calculation> Handle(CreateCalculations request, CancellationToken cancel)
		{
			var calculator = new BudgetCalculator(request.Project);
			var calculations = new System.Collections.Generic.List<Calculation>();
			await db.ExecuteInTransactionAsync(async () =>
			{
				foreach (var id in request.ResourceIds)
				{
					var res = request.ResourceTree.List.FirstOrDefault(p => p.Id == id);
					if (res is null) continue;
					var existing = await getOrCreateResourcesForCalculationsHandler.Handle(new(request.ResourceTree, res, request.Project.Id, request.SkipRelated), cancel).ConfigureAwait(false);
					if (existing.Count <= 0) continue;

					// Clean up calculations prior to entity generation.
					// This prevents accumulating the same resources across related resources.
					calculations.Clear();
					// The tree is recalculated from the first returned resource before
					// calculations are built, so the copied unit costs reflect that recalculation.
					request.ResourceTree.Recalculate(existing[0].Id);

					// Reversing before pushing makes the stack pop in the original list order, so
					// a parent resource gets its calculation before its children and the ParentId
					// lookup below can find it.
					var resources = new System.Collections.Generic.Stack<Domain.Entities.Resource>(existing.AsEnumerable().Reverse());
					while (resources.Count > 0)
					{
						var outRes = resources.Pop();
						// The parent is the resource whose child points at this one through
						// RelatedResourceId; a resource with no such parent becomes a root
						// calculation with a null ParentId.
						var outResParent = existing.FirstOrDefault(p => p.Children.Any(w => w.RelatedResourceId == outRes.Id));
						var calculation = new Calculation
						{
							Id = Guid.CreateVersion7(),
							ParentId = outResParent?.Id is null ? null : calculations.FirstOrDefault(p => p.ResourceId == outResParent.Id)?.Id,
							BudgetId = request.Budget.Id,
							ResourceId = outRes.Id,
							ResourceName = outRes.NativeName,
							ResourceShortName = outRes.ShortName,
							ResourceSelfCost = outRes.UnitCost,
							UnitName = outRes.UnitName,
							MarkupPercent = outRes.MarkupPercent,
							OriginalMarkupPercent = outRes.MarkupPercent,
							VatRate = outRes.VatRate,
							ResourceNotes = outRes.Parent?.Notes,
						};
						// A predefined group, or no group, leaves CalculationGroupId unset.
						if (request.CalculationGroup?.IsPredefined is false)
							calculation.CalculationGroupId = request.CalculationGroup.Id;
						// For a locked budget the post price is zeroed and the markup is derived
						// from the margin instead, e.g. margin 20 on post cost 200 gives 10
						// percent; zero post cost gives zero markup to avoid division by zero.
						if (calculator.IsLocked(request.Budget))
						{
							calculation.PostPrice = decimal.Zero;
							calculation.PostPriceUnrounded = decimal.Zero;
							calculation.MarkupPercent = calculation.PostCost == decimal.Zero
								? decimal.Zero
								: calculation.ContributionMargin / calculation.PostCost * 100;
						}
						// Formula, notes, frequency, loss and quantity are copied from the
						// replaced calculation onto every new calculation in the hierarchy.
						if (request.Replaceable is not null)
						{
							calculation.Formula = request.Replaceable.Formula;
							calculation.Notes = request.Replaceable.Notes;
							calculation.Frequency = request.Replaceable.Frequency;
							calculation.LossPercent = request.Replaceable.LossPercent;
							calculation.ResourceQuantity = request.Replaceable.ResourceQuantity;
						}
						calculations.Add(calculation);
						request.Budget.Calculation.Add(calculation);
					}
				}

				// NOTE: Each resource should also recalculate the parent.
				request.ResourceTree.RecalculateAllProject();

				// Sync all and main resource with all calculation.
				foreach (var res in request.ResourceTree.List.Where(p => p.ProjectId.HasValue))
				{
					// Only resources whose unit cost changed during recalculation push the new
					// cost into every calculation that uses them in this budget.
					if (res.IsModified(p => p.UnitCost))
						request.Budget.Calculation.FindAll(p => p.ResourceId == res.Id).ForEach(p => p.ResourceSelfCost = res.UnitCost);
				}

				calculator.CalculationsAdded(request.Budget, false);

				db.Track(request.ResourceTree.List);
				db.Track(request.Budget);
				db.Track(request.Budget.Calculation);
				await db.SaveChangesAsync(cancel).ConfigureAwait(false);
			}).ConfigureAwait(false);
			// Because the list is cleared per resource, this returns the first calculation of the
			// last resource that produced any, or null when none did.
			return calculations.FirstOrDefault();
		}

		#endregion
	}
}
