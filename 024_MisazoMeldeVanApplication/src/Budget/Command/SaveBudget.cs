/*
 * Request and result records for saving a budget. Each one is a record with a single value,
 * written out with a constructor, a copy constructor, an init-only property and Deconstruct.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;


public record SaveBudget : IRequest<SaveBudgetResult>
{
    private readonly Domain.Entities.Budget budget;
    public SaveBudget(Domain.Entities.Budget Budget)
    {
        budget = Budget;
    }

    /// <summary>
    /// Record `with` expressions use this protected copy constructor, which copies the budget
    /// reference.
    /// </summary>
    protected SaveBudget(SaveBudget original)
    {
        budget = original.budget;
    }

    public Domain.Entities.Budget Budget
    {
        get => budget;
        init
        {
            budget = value;
        }
    }

    public void Deconstruct(out Domain.Entities.Budget Budget)
    {
        Budget = this.Budget;
    }
}

/// <summary>
/// Carries one integer back to the sender of SaveBudget.
/// </summary>
public record SaveBudgetResult
{
    private readonly int samePostnrCount;
    public SaveBudgetResult(int SamePostnrCount)
    {
        samePostnrCount = SamePostnrCount;
    }

    /// <summary>
    /// Used by `with` expressions. The count is copied and can then be overridden through the init
    /// accessor.
    /// </summary>
    protected SaveBudgetResult(SaveBudgetResult original)
    {
        samePostnrCount = original.samePostnrCount;
    }

    public int SamePostnrCount
    {
        get => samePostnrCount;
        init
        {
            samePostnrCount = value;
        }
    }

    public void Deconstruct(out int SamePostnrCount)
    {
        SamePostnrCount = this.SamePostnrCount;
    }
}
