/*
 * Request to paste budgets into a selected budget, chapter or addition with lock and numbering
 * flags; the result says whether to reload resources and which budget to focus.
 */
using System;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record PastePosts(Domain.Entities.Budget[] Budgets, Domain.Entities.Budget Selected, Guid? SelectedChapterId, IReadonlyProject Project, Guid? AdditionId, bool IsCostLocked, bool IsPriceLocked, bool KeepPostnrFromBudgetToAddition) : IRequest<PastePostsResult>;

public class PastePostsResult
{
    public bool ReloadResourceBank { get; set; }
    public Guid? FocusBudgetId { get; set; }
}
