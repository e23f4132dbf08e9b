/*
 * Drives the budget check screen: the constructor hands the view four callbacks, and each one
 * sends a MediatR query for the current project and passes the answer back to the view. The chosen
 * addition id is kept between calls, so budget data reloads for whichever addition was picked
 * last, and clearing it disables the view instead.
 */
using System;
using System.Threading.Tasks;

using MediatR;

using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;

public class CheckBudgetPresenter : Presenter<ICheckBudgetView>
{
    private readonly Project _project;
    /// <summary>
    /// Not readonly because AdditionChangedAsync replaces it, and CollectDataAsync reads it on
    /// every call, so a null here is passed on in the query.
    /// </summary>
    private Guid? _additionId;
    private readonly IMediator _mediator;

    public CheckBudgetPresenter(Project project, Guid? additionId, ICheckBudgetView view, IMediator mediator) : base(view)
    {
        _project = project;
        _additionId = additionId;
        _mediator = mediator;
        View.WithCommand(new CheckBudgetViewCommand(
            CollectDataAsync,
            CollectPreviousProjectsAsync,
            CollectCoverStatAsync,
            AdditionChangedAsync));
    }

    private async Task CollectPreviousProjectsAsync(int num)
    {
        // Sends the project id, the count num and the view's GetCurProjectStat together, then
        // splits the answer into the view's second and third results.
        var result = await _mediator.Send(new GetProjectComparativeInfo(_project.Id, num, View.GetCurProjectStat));
        View.SetResult2(result.LastInfo);
        View.SetResult3(result.Difference);
    }

    private async Task CollectCoverStatAsync(decimal num)
    {
        var view = View;
        var result = await _mediator.Send(new GetCoverStatInfo(_project.Id, num));
        view.SetCoverResults(result);
    }

    private Task AdditionChangedAsync(Addition? addition)
    {
        _additionId = addition?.Id;
        // A null addition leaves the id null, so nothing is fetched and the view is disabled and
        // cleared instead.
        if (_additionId.HasValue)
            return CollectDataAsync();
        else
        {
            DisableView();
            return Task.CompletedTask;
        }
    }

    private void DisableView()
    {
        View.DisableView(true);
        View.ClearData();
    }

    private async Task CollectDataAsync()
    {
        var view = View;
        var result = await _mediator.Send(new GetBudgetComparativeInfo(_project.Id, _additionId));
        view.SetResult(result);
    }
}
