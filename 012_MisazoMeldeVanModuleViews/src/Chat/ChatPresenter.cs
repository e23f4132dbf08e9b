/*
 * Builds the chat view's command object from closures that capture the project id, the current
 * user and the mediator. The view calls them when it needs data or actions. Loading project users
 * adds a leader entry at the top. Saving a budget publishes an update event for the project. Write
 * checks read the user's cached permissions.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Chat;

public class ChatPresenter : Presenter<IChatView>
{
    public ChatPresenter(IChatView view, Guid projectId, IUser user, IMediator mediator, IEventAggregator events, INotesConverter notesConverter)
        : base(view)
    {
        View.WithCommand(new ChatViewCommand(
            () => notesConverter,
            () => user.FullName ?? user.Username,
            () => user.Id,
            async () =>
            {
                // The list must be mutable because the entry added below changes it.
                var lst = await mediator.Send(new GetProjectUsers(projectId, user.TenantId));

                var leader = lst.FirstOrDefault(p => p.IsProjectLeader);
                // Index 0 holds an entry with an empty Guid labelled with the leader resource. If
                // a user with IsProjectLeader exists, " - " and that user's full name are
                // appended. For example, with a leader named "A" the label reads ProjectLeader + "
                // - A".
                lst.Insert(0,
                           new User
                           {
                               FullName = Resources.ProjectLeader + (leader != null ? " - " + leader.FullName : string.Empty),
                               Id       = Guid.Empty,
                           });

                return lst;
            },
            (budgetId) => mediator.Send(new GetBudgetNoteRecipients { BudgetId = budgetId }),
            (noteId, budgetId, userIds, leader) => mediator.Send(new SaveBudgetNoteRecipients(noteId, budgetId, userIds, leader)),
            async (budget) =>
            {
                // The event is published only after the save completes, so a failed save raises no
                // update.
                await mediator.Send(new Save(budget));
                events.Publish(new UpdateBudgetArgs { ProjectId = projectId });
            },
            async (right) =>
            {
                // Permissions come from a cached per-user, per-project query, so each check does
                // not rebuild them.
                var permissions = await mediator.Send(new GetCachedUserPermission(user.Id, projectId));
                return permissions.HasWriteRight(right);
            }));
    }
}
