/*
 * Presenter that gives its view a command with two callbacks: one copies the project chosen at
 * construction, the other returns that project's name. The copy callback puts the current user's
 * id on the options and sends a copy command through the mediator. It then publishes three events
 * for the new project id that comes back.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Module.Views.CopyProject;

public class CopyProjectPresenter : Presenter<ICopyProjectView>
{
    private readonly Guid _projectId;

    private readonly IUser _user;

    private readonly IEventAggregator _events;

    private readonly IMediator _mediator;

    private string _projectName;

    public CopyProjectPresenter(
        Guid projectId,
        ICopyProjectView view,
        IUser user,
        IEventAggregator events,
        IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _user = user;
        _events = events;
        _mediator = mediator;

        View.WithCommand(new CopyProjectViewCommand(
            CopyAsync,
            GetProjectNameAsync));
    }

    private async Task CopyAsync(Domain.Custom.CopyProjectOption options, string projectName)
    {
        // This overwrites the UserId on the caller's options object before the command is sent.
        options.UserId = _user.Id;

        var projectId = await _mediator.Send(new global::Misazo.MeldeVan.Application.Project.Command.CopyProject(_projectId, options, projectName));

        // Events go out in this order: changed, then copied, then open. Changed and open both
        // carry the new project's id.
        _events.Publish(new ProjectChangedArgs { ProjectId = projectId, Sender = this });
        _events.Publish(new ProjectCopiedArgs());
        _events.Publish(new OpenProjectArgs { ProjectId = projectId });
    }

    /// <summary>
    /// The ??= operator caches the name, so only the first call sends the query. If the query
    /// returns null, the next call queries again. Because of ConfigureAwait(false), the code after
    /// the await may not run on the caller's context.
    /// </summary>
    private async Task<string> GetProjectNameAsync() => _projectName ??=
        await _mediator.Send(new GetProjectName(_projectId)).ConfigureAwait(false);
}
