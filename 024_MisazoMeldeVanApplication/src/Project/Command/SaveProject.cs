/*
 * Saves a project and reports whether its budget prices changed along the way. The name is
 * trimmed, and a changed budget lock also sets whether text editing is allowed. Inside one
 * database transaction, the SetFixedPrices handler runs first when the fixed-price flag changed on
 * an unlocked budget, and then the project is tracked and saved. The result holds what that
 * handler returned, or false if it did not run.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Project.Command
{
    public record SaveProject(Misazo.MeldeVan.Domain.Entities.Project Project) : IRequest<SaveProjectResult>;

    public record SaveProjectResult(bool BudgetChanged);

    public class SaveProjectHandler : IRequestHandler<SaveProject, SaveProjectResult>
    {
        private IApplicationDbContext db;
        /// <summary>
        /// The handler is injected and called directly, not sent through the mediator.
        /// </summary>
        private IRequestHandler<SetFixedPrices, bool> setFixedPrices;

        public SaveProjectHandler(IApplicationDbContext db, IRequestHandler<SetFixedPrices, bool> setFixedPrices)
        {
            this.db = db;
            this.setFixedPrices = setFixedPrices;
        }

        public async Task<SaveProjectResult> Handle(SaveProject request, CancellationToken cancel)
        {
            var budgetChanged = false;
            var project = request.Project;
            project.Name = project.Name?.Trim();
            // Text editing is tied to the lock only when the lock itself changed. For example,
            // unlocking gives IsTextRedigationAllowed = true.
            if (project.IsModified(c => c.IsBudgetLocked))
            {
                project.IsTextRedigationAllowed = !project.IsBudgetLocked;
            }

            await db.ExecuteInTransactionAsync(async () =>
            {
                // When the budget is locked, a changed IsPriceFixed leaves the prices alone.
                if (project.IsModified(c => c.IsPriceFixed) && !project.IsBudgetLocked)
                {
                    var setFixedPricesResult = await setFixedPrices.Handle(
                        new SetFixedPrices(project.Id, project.IsPriceFixed),
                        cancel).ConfigureAwait(false);
                    budgetChanged = setFixedPricesResult;
                }

                // The project is saved after the price update in the same transaction, so both
                // writes commit or fail together.
                db.Track(project);
                await db.SaveChangesAsync(cancel).ConfigureAwait(false);
            })
            .ConfigureAwait(false);

            return new SaveProjectResult(budgetChanged);
        }
    }
}
