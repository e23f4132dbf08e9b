/*
 * Drives the workers view through a command object whose members forward to private handlers, and
 * those handlers send MediatR requests to load, save and delete workers and their addresses,
 * additional costs and additional fee codes. ViewReadyAsync must run before HasWriteRight, because
 * it assigns the permission that check reads. Selecting a worker loads that worker's detail lists
 * into the view. Saving or deleting an additional cost recomputes the worker's unit cost from the
 * view's current settings and cost list. A change to the time registration settings reloads
 * everything, then reloads the current worker's details.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.ResourceBank.Views.Workers;
/// <summary>
/// Every member has a default body that does nothing or returns an empty result, so an
/// implementation that leaves a member out still meets the contract.
/// </summary>
[DelegatingContractImplementation]
public interface IWorkersViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;
    public bool HasWriteRight(Right right) => false;
    public void Print() { }
    public Task SaveWorkerAsync(Worker worker) => Task.CompletedTask;
    public Task DeleteWorkersAsync(List<Worker> workers) => Task.CompletedTask;
    public Task<List<Guid>> DeleteUnusedWorkersAsync() => Task.FromResult<List<Guid>>([]);
    public Task SelectedWorkerChangedAsync(Worker worker) => Task.CompletedTask;
    public Task SaveWorkerAddressAsync(WorkerAddress address) => Task.CompletedTask;
    public Task DeleteWorkerAddressesAsync(List<WorkerAddress> addresses) => Task.CompletedTask;
    public Task SaveWorkerAdditionalCostAsync(WorkerAdditionalCost additionalCost, Worker worker) => Task.CompletedTask;
    public Task DeleteWorkerAdditionalCostsAsync(List<WorkerAdditionalCost> additionalCosts, Worker worker) => Task.CompletedTask;
    public Task SaveWorkerAdditionalFeeCodeAsync(WorkerAdditionalFeeCode feeCode) => Task.CompletedTask;
    public Task DeleteWorkerAdditionalFeeCodesAsync(List<WorkerAdditionalFeeCode> feeCodes) => Task.CompletedTask;
    public void ShowHelp(Infrastructure.Constants.HelpChapters chapter) { }
    public Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult<List<ICustomReportSource>>([]);
}

public class WorkersPresenter : Presenter<IWorkersView>
{
    /// <summary>
    /// Assigned only in ViewReadyAsync, so HasWriteRight depends on that call having finished.
    /// </summary>
    private UserPermission _permission;
    private readonly IMediator _mediator;
    private readonly IUser _user;
    private readonly IPrint _print;


    public WorkersPresenter(IWorkersView view,
        IUser user,
        IPrint print,
        IEventAggregator events,
        ICustomReportService customReport,
        Infrastructure.Interfaces.IOnlineHelp help,
        IMediator mediator) : base(view)
    {
        _user = user;
        _print = print;
        _mediator = mediator;
        // The subscription returned by SubscribeTask is registered with the view through
        // DisposeWith.
        View.DisposeWith(
            events.SubscribeTask<TimeRegistrationSettingsChangedArgs>(TimeRegistrationSettingsChangedAsync)
        );
        // One delegate is passed per interface member, in the same order the members are declared.
        View.WithCommand(new WorkersViewCommand(
            ViewReadyAsync,
            HasWriteRight,
            Print,
            SaveWorkerAsync,
            DeleteWorkersAsync,
            DeleteUnusedWorkersAsync,
            SelectedWorkerChangedAsync,
            SaveWorkerAddressAsync,
            DeleteWorkerAddressesAsync,
            SaveWorkerAdditionalCostAsync,
            DeleteWorkerAdditionalCostsAsync,
            SaveWorkerAdditionalFeeCodeAsync,
            DeleteWorkerAdditionalFeeCodesAsync,
            help.Open,
            () => customReport.GetReportsAsync(AppModule.Worktypes)
        ));
    }
    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetCachedUserPermission(_user.Id));
        // Workers whose first name is exactly "Slettet ansatt" are excluded, and the next line
        // leaves out fee codes where IsMachineFeeCode is true.
        View.Workers = await _mediator.Send(new GetWorkers(p => p.Firstname != "Slettet ansatt"));
        View.FeeCodes = await _mediator.Send(new GetFeeCodes(c => c.IsMachineFeeCode == false));
        View.TimeRegistrationSettings = await _mediator.Send(new GetTimeRegistrationSettings());
        View.Resources = await _mediator.Send(new GetWorkerResources());
    }

    private Task SaveWorkerAsync(Worker worker)
    {
        return _mediator.Send(new SaveWorker(worker));
    }

    /// <summary>
    /// Deletes workers one at a time. A worker leaves View.Workers only when DeleteWorker returns
    /// true, and one warning follows the loop if any call returned false. For example, three
    /// workers with one refusal give two removals and a single warning.
    /// </summary>
    private async Task DeleteWorkersAsync(List<Worker> workers)
    {
        var show = false;
        foreach (var w in workers)
        {
            if (await _mediator.Send(new DeleteWorker(w)))
            {
                View.Workers.Remove(w);
            }
            else
            {
                show = true;
            }
        }
        if (show)
        {
            View.ShowWarning(Properties.Resources.CannotDeleteWorker);
        }
    }

    /// <summary>
    /// The view is not updated here; the ids produced by DeleteUnusedWorkers are returned to the
    /// caller.
    /// </summary>
    private Task<List<Guid>> DeleteUnusedWorkersAsync()
    {
        return _mediator.Send(new DeleteUnusedWorkers());
    }

    /// <summary>
    /// A null worker sets the detail lists to empty lists rather than null.
    /// </summary>
    private async Task SelectedWorkerChangedAsync(Worker worker)
    {
        if (worker != null)
        {
            View.WorkerAddresses = await _mediator.Send(new GetWorkerAddresses(worker.Id));
            View.WorkerAdditionalFeeCodes = await _mediator.Send(new GetWorkerAdditionalFeeCodes(worker.Id));
            View.WorkerAdditionalCosts = await _mediator.Send(new GetWorkerAdditionalCosts(worker.Id));
        }
        else
        {
            View.WorkerAddresses = [];
            View.WorkerAdditionalFeeCodes = [];
            View.WorkerAdditionalCosts = [];
        }
    }

    /// <summary>
    /// A null address is ignored.
    /// </summary>
    private async Task SaveWorkerAddressAsync(WorkerAddress address)
    {
        if (address != null)
            await _mediator.Send(new Save(address));
    }

    /// <summary>
    /// An item leaves the view list only when SoftDelete reports a count above zero. Items that are
    /// not deleted stay listed and no warning is shown; the cost and fee code deletes below follow
    /// the same pattern.
    /// </summary>
    private async Task DeleteWorkerAddressesAsync(List<WorkerAddress> addresses)
    {
        foreach (var w in addresses)
        {
            if (await _mediator.Send(new SoftDelete(w)) > 0)
            {
                View.WorkerAddresses.Remove(w);
            }
        }
    }

    private async Task SaveWorkerAdditionalCostAsync(WorkerAdditionalCost cost, Worker worker)
    {
        if (cost != null)
        {
            await _mediator.Send(new Save(cost));
            // The sum uses whatever View.WorkerAdditionalCosts holds at this point, since this
            // method does not reload that list.
            worker.UnitCost = GetWorkerUnitCost(worker);
        }
    }

    private async Task DeleteWorkerAdditionalCostsAsync(List<WorkerAdditionalCost> costs, Worker worker)
    {
        foreach (var w in costs)
        {
            if (await _mediator.Send(new SoftDelete(w)) > 0)
            {
                View.WorkerAdditionalCosts.Remove(w);
            }
        }
        // Runs after the loop even when nothing was deleted, so the unit cost reflects the list
        // after any removals.
        worker.UnitCost = GetWorkerUnitCost(worker);
    }

    private async Task SaveWorkerAdditionalFeeCodeAsync(WorkerAdditionalFeeCode code)
    {
        if (code != null)
            await _mediator.Send(new Save(code));
    }

    private async Task DeleteWorkerAdditionalFeeCodesAsync(List<WorkerAdditionalFeeCode> codes)
    {
        foreach (var w in codes)
        {
            if (await _mediator.Send(new SoftDelete(w)) > 0)
            {
                View.WorkerAdditionalFeeCodes.Remove(w);
            }
        }
    }

    private bool HasWriteRight(Right right)
    {
        return _permission.HasWriteRight(right);
    }

    private void Print()
    {
        _print.Workers();
    }

    /// <summary>
    /// RegularCost and SocialIrregularCost are added together and applied as percentage surcharges
    /// on UnitSalary, and then the view's additional cost amounts are added. For example, a salary
    /// of 200 with 10 and 5 gives 200 × 1.15 = 230, and costs of 20 and 30 raise that to 280.
    /// </summary>
    private decimal GetWorkerUnitCost(Worker worker)
    {
        var cost = worker.UnitSalary * (1M + 0.01M * (View.TimeRegistrationSettings.RegularCost + View.TimeRegistrationSettings.SocialIrregularCost));
        if (View.WorkerAdditionalCosts != null)
            cost += View.WorkerAdditionalCosts.Sum((workerCost) => workerCost.CostAmount);
        return cost;
    }

    /// <summary>
    /// Reloads the permission and all lists first, then the current worker's details; a null
    /// View.CurrentWorker clears those detail lists.
    /// </summary>
    private async Task TimeRegistrationSettingsChangedAsync()
    {
        await ViewReadyAsync();
        await SelectedWorkerChangedAsync(View.CurrentWorker);
    }
}
