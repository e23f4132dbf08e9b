/*
 * Adapts the prognosis view's command contract to optional delegates. Each of the four operations
 * forwards to a function passed to the constructor, or, when that argument is null or omitted, to
 * the interface's own default body through a private empty implementation. A caller can therefore
 * replace any subset of the operations and keep the defaults for the rest.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.Prognosis;

public class PrognosisViewCommand : IPrognosisViewCommand
{
    private readonly Func<Task<List<Domain.Custom.Prognosis>>> _getPrognosisAsync;
    private readonly Func<List<Domain.Custom.Prognosis>, Task> _printPrognosisAsync;
    private readonly Func<Domain.Custom.Prognosis, Task> _savePrognosisAsync;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;

    /// <summary>
    /// Typed as the interface because default interface members can be called only through an
    /// interface reference; the field initializer runs before the constructor body, so _impl is
    /// ready for the fallbacks.
    /// </summary>
    private readonly IPrognosisViewCommand _impl = new DefaultImplementation();

    public PrognosisViewCommand(
        Func<Task<List<Domain.Custom.Prognosis>>> getPrognosisAsync = default,
        Func<List<Domain.Custom.Prognosis>, Task> printPrognosisAsync = default,
        Func<Domain.Custom.Prognosis, Task> savePrognosisAsync = default,
        Func<Task<BudgetComparer>> getBudgetComparerAsync = default)
    {
        // A null argument falls back to the default method, bound once here as a method-group
        // delegate, so later calls skip the null check.
        _getPrognosisAsync = getPrognosisAsync ?? _impl.GetPrognosisAsync;
        _printPrognosisAsync = printPrognosisAsync ?? _impl.PrintPrognosisAsync;
        _savePrognosisAsync = savePrognosisAsync ?? _impl.SavePrognosisAsync;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
    }

    public Task<List<Domain.Custom.Prognosis>> GetPrognosisAsync() => _getPrognosisAsync();
    public Task PrintPrognosisAsync(List<Domain.Custom.Prognosis> list) => _printPrognosisAsync(list);
    public Task SavePrognosisAsync(Domain.Custom.Prognosis prognosis) => _savePrognosisAsync(prognosis);
    public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

    /// <summary>
    /// Declares no members, so every IPrognosisViewCommand member it exposes comes from the
    /// interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IPrognosisViewCommand
    {
    }
}
