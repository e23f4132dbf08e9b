/*
 * Turns a set of optional delegates into the IWorkersViewCommand contract, so a presenter supplies
 * only the worker-view actions it handles. Each constructor argument is stored in a matching
 * field. A null argument is replaced by the matching method of a private DefaultImplementation
 * instance, and that instance gets its bodies from the interface's default members. Each public
 * method just invokes its field and passes arguments and results through unchanged, so the
 * behaviour is fixed once construction finishes.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.ResourceBank.Views.Workers;

public class WorkersViewCommand : IWorkersViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Action _print;
    private readonly Func<Worker, Task> _saveWorkerAsync;
    private readonly Func<List<Worker>, Task> _deleteWorkersAsync;
    private readonly Func<Task<List<Guid>>> _deleteUnusedWorkersAsync;
    private readonly Func<Worker, Task> _selectedWorkerChangedAsync;
    private readonly Func<WorkerAddress, Task> _saveWorkerAddressAsync;
    private readonly Func<List<WorkerAddress>, Task> _deleteWorkerAddressesAsync;
    private readonly Func<WorkerAdditionalCost, Worker, Task> _saveWorkerAdditionalCostAsync;
    private readonly Func<List<WorkerAdditionalCost>, Worker, Task> _deleteWorkerAdditionalCostsAsync;
    private readonly Func<WorkerAdditionalFeeCode, Task> _saveWorkerAdditionalFeeCodeAsync;
    private readonly Func<List<WorkerAdditionalFeeCode>, Task> _deleteWorkerAdditionalFeeCodesAsync;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
    /// <summary>
    /// The field is typed as the interface because the empty DefaultImplementation has only the
    /// interface's default members, and C# exposes those only through an interface-typed reference.
    /// Field initializers run before the constructor body, so _impl already exists when the
    /// fallbacks below read it.
    /// </summary>
    private readonly IWorkersViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter defaults to null, so callers can use named arguments for just the actions
    /// they need. For example, passing only print leaves the other fourteen fields bound to
    /// defaults.
    /// </summary>
    public WorkersViewCommand(Func<Task> viewReadyAsync = null,
        Func<Right, bool> hasWriteRight = null,
        Action print = null,
        Func<Worker, Task> saveWorkerAsync = null,
        Func<List<Worker>, Task> deleteWorkersAsync = null,
        Func<Task<List<Guid>>> deleteUnusedWorkersAsync = null,
        Func<Worker, Task> selectedWorkerChangedAsync = null,
        Func<WorkerAddress, Task> saveWorkerAddressAsync = null,
        Func<List<WorkerAddress>, Task> deleteWorkerAddressesAsync = null,
        Func<WorkerAdditionalCost, Worker, Task> saveWorkerAdditionalCostAsync = null,
        Func<List<WorkerAdditionalCost>, Worker, Task> deleteWorkerAdditionalCostsAsync = null,
        Func<WorkerAdditionalFeeCode, Task> saveWorkerAdditionalFeeCodeAsync = null,
        Func<List<WorkerAdditionalFeeCode>, Task> deleteWorkerAdditionalFeeCodesAsync = null,
        Action<HelpChapters> showHelp = null,
        Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null)
    {
        // Each method group conversion binds to _impl at construction time. A supplied delegate
        // replaces the default entirely; it does not wrap it.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _print = print ?? _impl.Print;
        _saveWorkerAsync = saveWorkerAsync ?? _impl.SaveWorkerAsync;
        _deleteWorkersAsync = deleteWorkersAsync ?? _impl.DeleteWorkersAsync;
        _deleteUnusedWorkersAsync = deleteUnusedWorkersAsync ?? _impl.DeleteUnusedWorkersAsync;
        _selectedWorkerChangedAsync = selectedWorkerChangedAsync ?? _impl.SelectedWorkerChangedAsync;
        _saveWorkerAddressAsync = saveWorkerAddressAsync ?? _impl.SaveWorkerAddressAsync;
        _deleteWorkerAddressesAsync = deleteWorkerAddressesAsync ?? _impl.DeleteWorkerAddressesAsync;
        _saveWorkerAdditionalCostAsync = saveWorkerAdditionalCostAsync ?? _impl.SaveWorkerAdditionalCostAsync;
        _deleteWorkerAdditionalCostsAsync = deleteWorkerAdditionalCostsAsync ?? _impl.DeleteWorkerAdditionalCostsAsync;
        _saveWorkerAdditionalFeeCodeAsync = saveWorkerAdditionalFeeCodeAsync ?? _impl.SaveWorkerAdditionalFeeCodeAsync;
        _deleteWorkerAdditionalFeeCodesAsync = deleteWorkerAdditionalFeeCodesAsync ?? _impl.DeleteWorkerAdditionalFeeCodesAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
    }

    /// <summary>
    /// The forwarding members add no checks of their own. Results and exceptions from whichever
    /// delegate was chosen reach the caller unchanged.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public void Print() => _print();

    public Task SaveWorkerAsync(Worker worker) => _saveWorkerAsync(worker);

    public Task DeleteWorkersAsync(List<Worker> workers) => _deleteWorkersAsync(workers);

    public Task<List<Guid>> DeleteUnusedWorkersAsync() => _deleteUnusedWorkersAsync();

    public Task SelectedWorkerChangedAsync(Worker worker) => _selectedWorkerChangedAsync(worker);

    public Task SaveWorkerAddressAsync(WorkerAddress address) => _saveWorkerAddressAsync(address);

    public Task DeleteWorkerAddressesAsync(List<WorkerAddress> addresses) => _deleteWorkerAddressesAsync(addresses);

    public Task SaveWorkerAdditionalCostAsync(WorkerAdditionalCost additionalCost, Worker worker)
        => _saveWorkerAdditionalCostAsync(additionalCost, worker);

    public Task DeleteWorkerAdditionalCostsAsync(List<WorkerAdditionalCost> additionalCosts, Worker worker)
        => _deleteWorkerAdditionalCostsAsync(additionalCosts, worker);

    public Task SaveWorkerAdditionalFeeCodeAsync(WorkerAdditionalFeeCode feeCode)
        => _saveWorkerAdditionalFeeCodeAsync(feeCode);

    public Task DeleteWorkerAdditionalFeeCodesAsync(List<WorkerAdditionalFeeCode> feeCodes)
        => _deleteWorkerAdditionalFeeCodesAsync(feeCodes);

    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

    /// <summary>
    /// Declares no members. Every IWorkersViewCommand member it answers comes from the interface's
    /// default bodies.
    /// </summary>
    private class DefaultImplementation : IWorkersViewCommand
    { }
}
