namespace Misazo.MeldeVan.Application.Budget.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Recipients of budget notes; each filter applies only when it is set.
/// </summary>
public record GetBudgetNoteRecipients : IRequest<List<BudgetNoteRecipient>>
{
    public Guid? BudgetId { get; init; }

    public Guid? UserId { get; init; }

    public Guid? ProjectId { get; init; }

    public Guid? TenantId { get; init; }

    public bool? IsRead { get; init; }
}
