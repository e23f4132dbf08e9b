/*
 * Connects ISimpleAdditionView to MediatR. Loading sends GetDefaultProjectSettings and places the
 * result on the view; saving sends the view's current object back in a SaveDefaultProjectSettings
 * request.
 */
using MediatR;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.SimpleAddition;

/// <summary>
/// Loads the project defaults, whose two addition letters the view edits, and saves them back.
/// </summary>
public class SimpleAdditionPresenter : Presenter<ISimpleAdditionView>
{
    private readonly IMediator _mediator;

    public SimpleAdditionPresenter(ISimpleAdditionView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;
        // The two methods fill the command's first two constructor parameters, in order.
        View.WithCommand(new SimpleAdditionViewCommand(ViewReadyAsync, SaveDefaultProjectSettingsAsync));
    }

    private async Task ViewReadyAsync()
    {
        View.DefaultProjectSettings = await _mediator.Send(new GetDefaultProjectSettings());
    }

    private Task SaveDefaultProjectSettingsAsync()
    {
        // View.DefaultProjectSettings is read when the save runs, not when the view loads.
        return _mediator.Send(new SaveDefaultProjectSettings(View.DefaultProjectSettings));
    }
}
