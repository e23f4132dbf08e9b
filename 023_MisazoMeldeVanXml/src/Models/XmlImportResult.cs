/*
 * Outcome of an import: revision, status, change counts and modified budgets and posts.
 * AcceptChangesAsync defaults to a completed no-op, so callers can await it without a null check.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;


namespace Misazo.MeldeVan.Xml.Models;

public class XmlImportResult
{
    #region Properties

    public Revision Revision { get; init; }

    public int ChangedTenders { get; init; }

    public XmlImportStatus Status { get; init; }

    public List<Guid> ModifiedBudgets { get; init; } = new();

    public Dictionary<BudgetRelation, string[]> ModifiedInvolvedPosts { get; init; } = new();

    public Func<Task> AcceptChangesAsync { get; init; } = () => Task.CompletedTask;

    #endregion
}
