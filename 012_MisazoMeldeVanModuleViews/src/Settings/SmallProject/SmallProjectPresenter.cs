using System.ComponentModel;
using MediatR;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.SmallProject;

/// <summary>
/// Shows the default small project (the row whose Id is Guid.Empty), whose header and footer texts
/// new small projects start with. The command has no members, so the presenter saves the entity
/// itself whenever the view changes it.
/// </summary>
public class SmallProjectPresenter : Presenter<ISmallProjectView>
{
    private readonly IMediator _mediator;
    private bool _saving;

    public SmallProjectPresenter(ISmallProjectView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;
        View.RunBeforeViewReady(ViewReadyAsync);
    }

    private async Task ViewReadyAsync()
    {
        var smallProject = await _mediator.Send(new GetDefaultSmallProject());
        View.SmallProject = smallProject;

        // Subscribed after loading, so only the user's edits are saved.
        if (smallProject is not null)
        {
            smallProject.PropertyChanged += SmallProject_PropertyChanged;
        }
    }

    private async void SmallProject_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Changes made while saving (the stamps the save sets) do not start another save.
        if (_saving)
        {
            return;
        }

        _saving = true;
        try
        {
            await _mediator.Send(new Save(View.SmallProject));
        }
        finally
        {
            _saving = false;
        }
    }
}
