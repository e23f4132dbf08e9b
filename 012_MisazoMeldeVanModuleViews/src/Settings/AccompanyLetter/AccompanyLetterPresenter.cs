/*
 * Loads and saves the default accompany letter through MediatR and answers the view's write-right
 * checks. The constructor gives the view a command built from this presenter's own methods, so the
 * view drives all work. The view must call ViewReadyAsync first, because that call fills both
 * _permission and the bound letter. HasWriteRight and SaveAccompanyLetterAsync rely on that state.
 * The documents view comes fresh from the factory on every request.
 */
using MediatR;
using Misazo.MeldeVan.Application.AccompanyLetter.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.Documents.AccompanyLetter;
using Entitiy = Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

public class AccompanyLetterPresenter : Presenter<IAccompanyLetterView>
{
    private UserPermission _permission;
    private readonly IUser _user;
    private readonly IMediator _mediator;

    public AccompanyLetterPresenter(
        IAccompanyLetterView view,
        IUser user,
        AccompanyLetterDocFactory documentsFactory,
        IMediator mediator
    )
        : base(view)
    {
        _user = user;
        _mediator = mediator;
        View.WithCommand(
            new AccompanyLetterViewCommand(
                ViewReadyAsync,
                SaveAccompanyLetterAsync,
                HasWriteRight,
                () => documentsFactory().View
            )
        );
    }

    private async Task ViewReadyAsync()
    {
        _permission = await _mediator.Send(new GetUserPermission(_user.Id, null));

        var accompanyLetter = await _mediator.Send(new GetDefaultAccompanyLetter());

        // When no default letter exists, a new one with a version 7 Guid and no project is created
        // here but not saved, so the view always has a letter to bind.
        accompanyLetter ??= new Entitiy.AccompanyLetter { Id = Guid.CreateVersion7(), ProjectId = null };

        View.AccompanyLetter = accompanyLetter;
    }

    private Task SaveAccompanyLetterAsync()
    {
        return _mediator.Send(new Save(View.AccompanyLetter, false));
    }

    private bool HasWriteRight(Right right)
    {
        return _permission.HasWriteRight(right);
    }
}
