/*
 * Gives an evaluation view a command object with three lookups, and each lookup can be supplied or
 * left out. The interface's default members return fallback results: an empty project number, a
 * comparer built from an empty collection, and an empty customer list. The class stores one
 * delegate per lookup, and every interface call simply invokes the stored delegate. Any delegate
 * left null is replaced by the matching default member, reached through a nested class that
 * inherits all three defaults.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;

[DelegatingContractImplementation]
public interface IEvaluationViewCommand : ICommand
{
    Task<string> GetProjectNumberAsync() => Task.FromResult(string.Empty);

    Task<BudgetComparer> GetBudgetComparerAsync() => Task.FromResult(new BudgetComparer([]));
    
    ICustomerList GetCustomerList() => new EmptyCustomerList();
}

public class EvaluationViewCommand : IEvaluationViewCommand
{
    public EvaluationViewCommand(Func<Task<string>>? getProjectNumberAsync = null,
                                 Func<Task<BudgetComparer>>? getBudgetComparerAsync = null,
                                 Func<ICustomerList>? getCustomerList = null)
    {
        // Field initializers run before the constructor body, so _impl already exists here.
        // Default interface members can only be called through an interface-typed reference, and
        // _impl is typed as the interface for that reason.
        _getProjectNumberAsync = getProjectNumberAsync
                                 ?? _impl.GetProjectNumberAsync;

        _getBudgetComparerAsync = getBudgetComparerAsync
                                  ?? _impl.GetBudgetComparerAsync;

        _getCustomerList = getCustomerList
                           ?? _impl.GetCustomerList;
    }

    private readonly Func<Task<string>> _getProjectNumberAsync;

    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;

    private readonly Func<ICustomerList> _getCustomerList;

    private readonly IEvaluationViewCommand _impl = new DefaultImplementation();

    #region Implementation of IEvaluationViewCommand

    /// <inheritdoc />
    public Task<string> GetProjectNumberAsync() => _getProjectNumberAsync();

    /// <inheritdoc />
    public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

    /// <inheritdoc />
    public ICustomerList GetCustomerList() => _getCustomerList();

    #endregion

    /// <summary>
    /// Declares no members, so all three default interface implementations apply to it.
    /// </summary>
    private class DefaultImplementation : IEvaluationViewCommand;
}
