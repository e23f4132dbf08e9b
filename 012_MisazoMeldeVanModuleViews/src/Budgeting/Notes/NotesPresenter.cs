/*
 * Connects a notes view to the application layer by handing the view a command built from three
 * lambdas. One returns the injected converter, one asks the mediator for the user's note
 * recipients in a single project, and one saves a recipient when it is marked read.
 */
using System;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes
{
    public class NotesPresenter : Presenter<INotesView>
    {
        public NotesPresenter(Guid projectId, INotesView view, IUser user, IMediator mediator, INotesConverter notesConverter) : base(view)
        {
            View.WithCommand(new NotesViewCommand(
                getNotesConverter: () => notesConverter,
                getMyNotesAsync: () => mediator.Send(new GetBudgetNoteRecipients()
                {
                    ProjectId = projectId,
                    UserId = user.Id,
                    TenantId = user.TenantId
                }),
                markReadAsync: bnr => mediator.Send(new Save(bnr))));
        }
    }
}
