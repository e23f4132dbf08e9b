/*
 * Forwards prognosis printing to an optional delegate. Without one, it falls back to the
 * interface's default body through an empty private class.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.ProductionPlan.Views.Prognosis;

public class PrognosisViewCommand : IPrognosisViewCommand
{
    public PrognosisViewCommand(Func<List<ProductionPlanPrognosis>, bool, bool, Task>? printPrognosisAsync = null)
    {
        // A null argument routes calls to the interface's default PrintPrognosisAsync.
        _printPrognosisAsync = printPrognosisAsync ?? _impl.PrintPrognosisAsync;
    }

    public Task PrintPrognosisAsync(List<ProductionPlanPrognosis> prognoses, bool contract, bool addition)
    {
        return _printPrognosisAsync(prognoses, contract, addition);
    }


    /// <summary>
    /// It declares no members, so it takes the default bodies of IPrognosisViewCommand.
    /// </summary>
    private class DefaultImplementation : IPrognosisViewCommand
    {
    }

    private readonly Func<List<ProductionPlanPrognosis>, bool, bool, Task> _printPrognosisAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so _impl is already set when the
    /// constructor reads it.
    /// </summary>
    private readonly IPrognosisViewCommand _impl = new DefaultImplementation();
}
