/*
 * Connects a project view to the connected service: the constructor stores the project, optional
 * addition and organization identifiers, then gives the view a command object built from this
 * presenter's private methods, so each view action calls back into one of them. Most of these
 * methods forward a single mediator request scoped by the stored identifiers. Creating a project
 * resolves the project's scope, uploads it with or without posts, raises an event when posts went
 * up and turns the first upload error into a conflict. Saving sends the save request first and
 * only then announces the change.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.Connected.Models;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;

[DelegatingContractImplementation]
public partial interface IProjectConnectorViewCommand : ICommand
{
    /// <summary>
    /// An implementer that does not override a member gets these fixed results: a new Project,
    /// false, empty lists, "1" and a contract info built from all default values.
    /// </summary>
    Task<Project> GetProjectAsync() => Task.FromResult(new Project());
    Task<bool> IsGeminiProjectCreatorAsync() => Task.FromResult(false);
    Task<bool> HasProjectPostsAsync() => Task.FromResult(false);
    Task<CreateProjectResult> CreateProjectAsync(bool includePosts, CancellationToken cancellationToken) => Task.FromResult(new CreateProjectResult());
    Task<List<string>> GetDuplicatedPostsAsync() => Task.FromResult(new List<string>());
    Task<List<string>> GetInvalidPostsAsync() => Task.FromResult(new List<string>());
    Task<bool> IsUniqueNumberAsync(string number) => Task.FromResult(false);
    Task<string> GetNextProjectNumberAsync() => Task.FromResult("1");
    Task SaveProjectAsync(Project project) => Task.CompletedTask;
    Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync() => Task.FromResult(new GeminiConnectedContractInfo(default,default,default,default));
}

public class ProjectConnectorPresenter : Presenter<IProjectConnectorView>
{
    private readonly IMediator _mediator;
    private readonly IProjectUploader _projectUploader;
    private readonly Guid _projectId;
    private readonly Guid? _additionId;
    private readonly Guid _organizationId;
    private readonly IEventAggregator _events;
    private readonly IGeminiProjectResolver _projectResolver;

    public ProjectConnectorPresenter(
        Guid projectId,
        Guid? additionId,
        Guid organizationId,
        IProjectConnectorView view,
        IMediator mediator,
        IProjectUploader projectUploader,
        IEventAggregator events,
        IGeminiProjectResolver projectResolver
    ) : base(view)
    {
        _mediator = mediator;
        _projectUploader = projectUploader;
        _events = events;
        _projectResolver = projectResolver;
        _projectId = projectId;
        _additionId = additionId;
        _organizationId = organizationId;

        // The delegates are passed by position, so their order must match the command
        // constructor's parameters. GetDuplicatedPostsAsync and GetInvalidPostsAsync have the same
        // delegate type, so swapping them would still compile but send each view call to the wrong
        // query.
        View.WithCommand(new ProjectConnectorViewCommand(
            GetProjectAsync,
            IsGeminiProjectCreatorAsync,
            HasProjectPostsAsync,
            CreateProjectAsync,
            GetDuplicatedPostsAsync,
            GetInvalidPostsAsync,
            IsUniqueNumberAsync,
            GetNextProjectNumberAsync,
            SaveProjectAsync,
            GetConnectedContractStatusAsync));
    }


    private Task<Project> GetProjectAsync() => _mediator.Send(new GetProjectById(_projectId));

    private Task<bool> IsGeminiProjectCreatorAsync() => _mediator.Send(new IsProjectCreator());

    private Task<bool> HasProjectPostsAsync() => _mediator.Send(new CanEnablePostsForSynchronization(_projectId));

    private async Task<CreateProjectResult> CreateProjectAsync(bool includePosts, CancellationToken ct)
    {
        // The resolved result is narrowed to this organization and the optional addition, and the
        // uploader works on that narrowed scope.
        var org = await _projectResolver.ResolveAsync(_projectId, ct);
        var projectScope = org.Scope(_organizationId, _additionId);
        var result = await _projectUploader.UploadProjectAsync(projectScope, includePosts, ct);

        // The event goes out only when at least one post was uploaded. A run with zero uploaded
        // posts, such as one where includePosts was false, publishes nothing.
        if (result.UploadedPosts > 0)
        {
            _events.Publish(new PostsUploadedArgs(_projectId, _additionId));
        }
        
        // A project error takes precedence over a contract error. If both are set, only the
        // project error's status, URL, method and response body are reported. The body is read
        // asynchronously into ErrorMessage, and the conflict stays null when neither error is
        // present.
        var conflict = result.ProjectUploadError is {} projectUploadError 
            ? new HttpConflict
            {
                StatusCode = projectUploadError.StatusCode,
                Url = projectUploadError.Url,
                Method = projectUploadError.Method,
                ErrorMessage = await projectUploadError.GetResponseStringAsync().ConfigureAwait(false),
            }
            : result.ContractUploadError is { } contractUploadError 
                ? new HttpConflict
                {
                    StatusCode = contractUploadError.StatusCode,
                    Url = contractUploadError.Url,
                    Method = contractUploadError.Method,
                    ErrorMessage = await contractUploadError.GetResponseStringAsync().ConfigureAwait(false),
                }
                : null;
        
        // The view receives the sync flag, the conflict (possibly null) and both post counts, so
        // it can report partial success, for example 3 uploaded and 1 failed.
        return new CreateProjectResult(result.HasSynced, conflict, result.UploadedPosts, result.FailedPosts);
    }

    private Task<List<string>> GetInvalidPostsAsync() => _mediator.Send(new GetInvalidPosts(_projectId));
    
    private Task<List<string>> GetDuplicatedPostsAsync() => _mediator.Send(new GetDuplicatedPosts(_projectId));

    private Task<bool> IsUniqueNumberAsync(string number) => _mediator.Send(new IsUniqueNumber(number));
    
    private Task<string> GetNextProjectNumberAsync() => _mediator.Send(new GetNextProjectNr());
    
    private async Task SaveProjectAsync(Project project)
    {
        await _mediator.Send(new Save(project));
        // Because Publish runs after the awaited Save, an exception from Save means no change
        // event is raised. The event names this presenter as Sender and carries the saved
        // project's Id, not the stored _projectId.
        _events.Publish(new ProjectChangedArgs
        {
            Sender = this,
            ProjectId = project.Id
        });
    }
    
    /// <summary>
    /// Unlike the other queries, this one passes the addition id as well, so the contract status is
    /// scoped to the addition when there is one.
    /// </summary>
    private Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync() =>
        _mediator.Send(new GetGeminiConnectedContractInfo(_projectId, _additionId));
}
