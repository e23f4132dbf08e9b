/*
 * Adapts a set of optional delegates to the invoicing-plan view command, so a caller can supply
 * only the operations it cares about. Each public member forwards to a readonly delegate that the
 * constructor chooses once: the supplied one, or else the matching member of a private
 * DefaultImplementation that falls back on the interface's own default bodies. That choice is
 * fixed for the object's lifetime, and the constructor checks nothing beyond null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;

public class InvoicingPlanViewCommand : IInvoicingPlanViewCommand
{
    /// <summary>
    /// Each field holds either a caller's delegate or a method bound to _impl; none is null after
    /// construction, because the null-coalescing fallback always supplies a method-group delegate.
    /// </summary>
    private readonly Func<Task<Project>> _getProjectAsync;
    private readonly Func<Task<InvoicingPlanCalculator>> _getInvoicingPlanCalculatorAsync;
    private readonly Func<Task<List<Domain.Entities.InvoicingPlan>>> _getInvoicingPlansAsync;
    private readonly Action<List<Domain.Entities.InvoicingPlan>, Domain.Entities.InvoicingPlan, IReadonlyProject, decimal> _print;
    private readonly Func<bool, Task<Domain.Entities.InvoicingPlan>> _addInvoicingPlanAsync;
    private readonly Func<List<Domain.Entities.InvoicingPlan>, DateTime, int, Task<List<Domain.Entities.InvoicingPlan>>> _fillPlanAsync;
    private readonly Func<Task<List<Domain.Entities.InvoicingPlan>>> _generateFromProdPlanAsync;
    private readonly Func<Guid, Task> _deleteInvoicingPlanAsync;
    private readonly Func<Domain.Entities.InvoicingPlan, Task> _saveInvoicingPlanAsync;
    private readonly Func<Project, Task> _saveProjectAsync;
    private readonly Func<string> _getMessagePrefix;

    /// <summary>
    /// Field initializers run before the constructor body, so _impl already exists when the
    /// constructor binds its methods as fallbacks. It is typed as the interface because the default
    /// bodies are reachable only through an interface reference.
    /// </summary>
    private readonly IInvoicingPlanViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, and passing null has the same effect as leaving it out: only
    /// that operation keeps the default. For example, new
    /// InvoicingPlanViewCommand(saveProjectAsync: p =&gt; Task.CompletedTask) replaces project
    /// saving and leaves the other ten on the defaults.
    /// </summary>
    public InvoicingPlanViewCommand(
        Func<Task<Project>> getProjectAsync = null,
        Func<Task<InvoicingPlanCalculator>> getInvoicingPlanCalculatorAsync = null,
        Func<Task<List<Domain.Entities.InvoicingPlan>>> getInvoicingPlansAsync = null,
        Action<List<Domain.Entities.InvoicingPlan>, Domain.Entities.InvoicingPlan, IReadonlyProject, decimal> print = null,
        Func<bool, Task<Domain.Entities.InvoicingPlan>> addInvoicingPlanAsync = null,
        Func<List<Domain.Entities.InvoicingPlan>, DateTime, int, Task<List<Domain.Entities.InvoicingPlan>>> fillPlanAsync = null,
        Func<Task<List<Domain.Entities.InvoicingPlan>>> generateFromProdPlanAsync = null,
        Func<Guid, Task> deleteInvoicingPlanAsync = null,
        Func<Domain.Entities.InvoicingPlan, Task> saveInvoicingPlanAsync = null,
        Func<Project, Task> saveProjectAsync = null,
        Func<string> getMessagePrefix = null)
    {
        // Method-group conversion binds each fallback to the _impl instance here, so later calls
        // go straight to the default body.
        _getProjectAsync = getProjectAsync ?? _impl.GetProjectAsync;
        _getInvoicingPlanCalculatorAsync = getInvoicingPlanCalculatorAsync ?? _impl.GetInvoicingPlanCalculatorAsync;
        _getInvoicingPlansAsync = getInvoicingPlansAsync ?? _impl.GetInvoicingPlansAsync;
        _print = print ?? _impl.Print;
        _addInvoicingPlanAsync = addInvoicingPlanAsync ?? _impl.AddInvoicingPlanAsync;
        _fillPlanAsync = fillPlanAsync ?? _impl.FillPlanAsync;
        _generateFromProdPlanAsync = generateFromProdPlanAsync ?? _impl.GenerateFromProdPlanAsync;
        _deleteInvoicingPlanAsync = deleteInvoicingPlanAsync ?? _impl.DeleteInvoicingPlanAsync;
        _saveInvoicingPlanAsync = saveInvoicingPlanAsync ?? _impl.SaveInvoicingPlanAsync;
        _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
        _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
    }

    public Task<Project> GetProjectAsync() => _getProjectAsync();

    public Task<InvoicingPlanCalculator> GetInvoicingPlanCalculatorAsync() => _getInvoicingPlanCalculatorAsync();

    public Task<List<Domain.Entities.InvoicingPlan>> GetInvoicingPlansAsync() => _getInvoicingPlansAsync();

    /// <summary>
    /// Print is synchronous, matching its Action delegate, so whatever the delegate does with the
    /// list, the selected plan, the project and postPriceSum finishes before this returns.
    /// </summary>
    public void Print(List<Domain.Entities.InvoicingPlan> invoicingPlans, Domain.Entities.InvoicingPlan selected, IReadonlyProject project, decimal postPriceSum)
        => _print(invoicingPlans, selected, project, postPriceSum);

    public Task<Domain.Entities.InvoicingPlan> AddInvoicingPlanAsync(bool closing) => _addInvoicingPlanAsync(closing);

    /// <summary>
    /// The arguments pass through unchecked; how monthCount, first or an empty plans list are
    /// handled is up to the delegate.
    /// </summary>
    public Task<List<Domain.Entities.InvoicingPlan>> FillPlanAsync(List<Domain.Entities.InvoicingPlan> plans, DateTime first, int monthCount) => _fillPlanAsync(plans, first, monthCount);

    public Task<List<Domain.Entities.InvoicingPlan>> GenerateFromProdPlanAsync() => _generateFromProdPlanAsync();

    public Task DeleteInvoicingPlanAsync(Guid invoicingPlanId) => _deleteInvoicingPlanAsync(invoicingPlanId);

    public Task SaveInvoicingPlanAsync(Domain.Entities.InvoicingPlan invoicingPlan) => _saveInvoicingPlanAsync(invoicingPlan);

    public Task SaveProjectAsync(Project project) => _saveProjectAsync(project);

    public string GetMessagePrefix() => _getMessagePrefix();

    /// <summary>
    /// An empty class compiles only because every IInvoicingPlanViewCommand member has a default
    /// body in the interface; being private, it is used only as the _impl fallback.
    /// </summary>
    private class DefaultImplementation : IInvoicingPlanViewCommand {}
}
