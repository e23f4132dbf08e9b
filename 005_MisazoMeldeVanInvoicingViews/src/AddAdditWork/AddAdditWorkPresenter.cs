/*
 * Presenter that gives its view a command for loading additions. The command fetches the project's
 * additions through MediatR, fills in their budget data, and returns only those that have budgets.
 */
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

public class AddAdditWorkPresenter : Presenter<IAddAdditWork>
{
    private readonly IMediator _mediator;
    private readonly Guid _projectId;

    public AddAdditWorkPresenter(Guid projectId, IAddAdditWork view, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;

        // The command is set in the constructor, so the view can call it as soon as the presenter
        // exists.
        View.WithCommand(new AddAdditWorkCommand(GetAdditionsAsync));
    }

    private async Task<List<Domain.Entities.Addition>> GetAdditionsAsync()
    {
        var additions = await _mediator.Send(new GetAdditionWork(_projectId)).ConfigureAwait(false);
        // The spread passes a new list, so this request cannot change which items the local list
        // holds.
        await _mediator.Send(new FillAdditionsWithBudgetData([.. additions], true)).ConfigureAwait(false);
        // Additions without budgets are dropped; if none remain, an empty list is returned rather
        // than null.
        additions.RemoveAll(p => !p.HasBudgets);

        return additions;
    }
}
