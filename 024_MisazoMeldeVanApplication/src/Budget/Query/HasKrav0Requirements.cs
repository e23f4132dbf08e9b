/*
 * Defines a MediatR query that reports whether a project or addition has a budget matching several
 * filters. The budget must have no ExpiredRevNr, must not be an alternative, and must have a
 * description whose JsonWorkCodeText contains "Key":7. When a subcontractor id is given, the
 * handler extends the expression with PredicateBuilder's And, and EF Core turns the result into
 * one existence query.
 */
namespace Misazo.MeldeVan.Application.Budget.Query
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using System.Threading;
    using Abstractions.Data;
    using Domain.Entities;
    using MediatR;
    using Microsoft.EntityFrameworkCore;
    using static Expressions.PredicateBuilder;

    public record HasKrav0Requirements(Guid ProjectId, Guid? AdditionId, Guid? SubcontractorId) : IRequest<Boolean>;

    public class HasKrav0RequirementsHandler : IRequestHandler<HasKrav0Requirements, Boolean>
    {
        private IApplicationDbContext db;

        public HasKrav0RequirementsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }

        public Task<Boolean> Handle(HasKrav0Requirements request, CancellationToken cancel)
        {
            // AdditionId is compared as a nullable value, so a null request value matches only
            // budgets that have no addition, not every budget of the project.
            Expression<Func<Budget, Boolean>> predicate = b =>
                    b.ProjectId == request.ProjectId &&
                    b.AdditionId == request.AdditionId &&
                    !b.ExpiredRevNr.HasValue &&
                    !b.IsAlternative &&
                    b.BudgetDescription.Any(bd => bd.JsonWorkCodeText != null && bd.JsonWorkCodeText.Contains("\"Key\":7"));

            // Without a subcontractor id the predicate stays unchanged, so tender links play no
            // part in the result.
            if (request.SubcontractorId.HasValue)
            {
                predicate = predicate.And(b => b.TenderBudgetBudget.Any(tb => tb.Tender.Subcontractor.Any(s => s.Id == request.SubcontractorId.Value)));
            }

            return db.Budget.Where(predicate).AnyAsync(cancel);
        }
    }
}
