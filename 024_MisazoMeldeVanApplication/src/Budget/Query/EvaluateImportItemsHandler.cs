/*
 * Marks each budget import item as existing or not, and records its invalid properties. Handle
 * first loads, in one query, the composite keys of stored budgets of the same project, and of the
 * same addition when one is given. It then builds each item's key the same way and tests it
 * against that set. Both sides use GetKey with the same identity order, so their keys line up.
 * Identity properties are read by name through a shared FastMember accessor.
 */
using FastMember;
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Dynamic;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class EvaluateImportItemsHandler : IRequestHandler<EvaluateImportItems>
{
    private readonly IApplicationDbContext edi;
    /// <summary>
    /// Created once and shared by all instances; Handle and GetKey read BudgetImportItem properties
    /// through it by name.
    /// </summary>
    private static readonly TypeAccessor Accessor =
        TypeAccessor.Create(typeof(BudgetImportItem));

    public EvaluateImportItemsHandler(IApplicationDbContext db)
    {
        edi = db;
    }

    public async Task Handle(EvaluateImportItems request,
      CancellationToken cancel)
    {
        // Bulk lookup existing composite keys
        var existingKeys = await GetExistingCompositeKeysAsync(
          request.ProjectId, request.AdditionId, request.Identities)
          .ConfigureAwait(false);

        foreach (var budget in request.ImportItems)
        {
            var key = GetKey(budget, request.Identities);
            // An item whose key is null is never marked existing.
            budget.Existing = !string.IsNullOrEmpty(key) &&
            existingKeys.Contains(key);

            foreach (var property in request.Identities)
            {
                var value = Accessor[budget, property];

                // Only null is flagged here; an empty string passes this check, but GetKey then
                // returns null.
                if (value is null) budget.InvalidProperties.Add(property);
            }

            // PostNr and Description are required even when they are not identities.
            if (string.IsNullOrWhiteSpace(budget.PostNr))
                budget.InvalidProperties.Add(PropertyName<BudgetImportItem>(
                    c => c.PostNr));

            if (string.IsNullOrWhiteSpace(budget.Description))
                budget.InvalidProperties.Add(PropertyName<BudgetImportItem>(
                    c => c.Description));
        }
    }

    /// <summary>
    /// Turns a member lambda into its property path text, so the strings built for Dynamic LINQ
    /// follow the real members.
    /// </summary>
    private static string PropertyName<T>(Expression<Func<T, object>> property)
       where T : class =>
      property.PropertyPath<T, object>();

    private async Task<HashSet<string>> GetExistingCompositeKeysAsync(
      Guid projectId, Guid? additionId, string[] identities)
    {
        // Return empty set if there are no identities provided
        if (identities.Length == 0)
            return new HashSet<string>(StringComparer.Ordinal);

        // Key is the name in the projection and on BudgetImportItem; value is the source path on
        // Budget.
        var select = new Dictionary<string, string>();
        // Build filter on Budget
        Expression<Func<Domain.Entities.Budget, bool>> filter =
        PredicateBuilder.New<Domain.Entities.Budget>(c =>
        c.ProjectId == projectId);

        if (additionId != null)
        {
            select.Add("AdditionId", "AdditionId");
            filter = filter.And(c => c.AdditionId == additionId);
        }

        foreach (var identity in identities)
        {
            // Names outside these cases add no column; a repeated identity makes Dictionary.Add
            // throw.
            switch (identity)
            {
                case "PostNr":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.PostNr)); break;
                case "Description":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.DescriptionText.Plain)); break;
                case "Quantity":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.Quantity)); break;
                case "UnitName":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.UnitName)); break;
                case "UnitPrice":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.UnitPrice)); break;
                case "PostPrice":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.PostPrice)); break;
                case "ExternalNotes":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.ExternalNoteText.Plain)); break;
                case "InternalNotes":
                    select.Add(identity, PropertyName<Domain.Entities.Budget>(c => c.Notes)); break;
            }
        }

        // For identities PostNr and Quantity with no addition, this gives "new(PostNr as PostNr,
        // Quantity as Quantity)".
        var renameSyntax = "new("+string.Join(", ", select.Select(c => c.Value +" as "+ c.Key))+")";

        // Rows where any selected column is null are skipped, e.g. "(PostNr != null and Quantity
        // != null)".
        var notNullSyntax = "(" + string.Join(" and ", select.Values.Select(c => c + " != null")) + ")";


        var query = edi.Budget
        .Where(filter)
        .Where(notNullSyntax)
        .Select(renameSyntax)
        .Distinct()
        .ProjectToType<BudgetImportItem>();

        // Evaluate the projected rows
        var rows = await query.ToListAsync().ConfigureAwait(false);

        var keys = new HashSet<string>();
        foreach (var key in rows
          .Select(c => GetKey(c, identities))
          .Where(c => c != null)
          .Select(c => c)
          .GroupBy(c => c)
          .Select(c => c.Key)
        ) keys.Add(key);

        return keys;
    }

    private static string GetKey(BudgetImportItem budget, string[] identities)
    {
        // Null values are dropped, not keyed; the rest are lower-cased text. For example, PostNr
        // "A1" and Quantity 2 give "a1_$_2".
        var values = identities
          .Select(property => Accessor[budget, property])
          .Where(c => c != null)
          .Select(c => c.ToString().ToLower())
          .ToArray();

        // One empty value makes the whole key null.
        return !values.Any(string.IsNullOrEmpty)
          ? string.Join("_$_", values) : null;
    }

}
