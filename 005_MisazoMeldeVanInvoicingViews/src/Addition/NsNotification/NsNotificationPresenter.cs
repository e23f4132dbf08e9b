/*
 * Connects the notification view to MediatR. The constructor hands the view a command whose two
 * delegates are this presenter's methods. When the Addition changes, the presenter loads its
 * AdditionNs, then that AdditionNs's ReasonText, and keeps the Addition. On save it sends a Save
 * of the Text and, when the result is positive, raises a change notification on the kept Addition.
 */
using System.Linq.Expressions;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Shared.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;

using Entities = Misazo.MeldeVan.Domain.Entities;

public class NsNotificationPresenter : Presenter<INsNotificationView>
{
    public NsNotificationPresenter(AdditionSpec spec, INsNotificationView view, IMediator mediator) : base(view)
    {
        _mediator = mediator;
        View.WithCommand(new NsNotificationViewCommand(SaveTextAsync, AdditionChangedAsync));
    }

    #region dedicated methods

    private async Task SaveTextAsync(Entities.Text text)
    {
        var result = await _mediator.Send(new Save(text));
        if (result > 0)
        {
            // A null property name raises the change for the whole object rather than for one
            // property.
            _addition.RaisePropertyChanged(null);
        }
    }

    #region on command events

    private async Task AdditionChangedAsync(Entities.Addition addition)
    {
        if (addition != null)
        {
            await _mediator.Send(new Load<Entities.Addition>(addition, c => c.AdditionNs));
            // This load reads addition.AdditionNs, so it must follow the load of AdditionNs above.
            await _mediator.Send(new Load<AdditionNs>(addition.AdditionNs, true, c => c.ReasonText));
        }
        // The Addition is kept even when it is null.
        _addition = addition;
    }

    #endregion on command events

    #endregion dedicated methods

    #region private fields

    private readonly IMediator _mediator;
    private Entities.Addition _addition;

    #endregion private fields
}
