/*
 * Gives the sync-changes view the project's posts with their sync state, and uploads those posts.
 * The constructor hands the view a command object of delegates to the private methods, so the view
 * decides when each call happens. The post sync models are built once and cached in _posts, and
 * listing and submitting both work from that cache; nothing in this class clears it. Submitting
 * uploads only the posts that pass validation, publishes refresh events, and returns the re-mapped
 * post list together with any contract upload error. The remaining methods answer view questions
 * through MediatR queries or injected services.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MediatR;
using Microsoft.VisualStudio.Threading;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Connected.Extensions;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.Connected.Models;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

public class SyncChangesPresenter : Presenter<ISyncChangesView>
{
    private readonly Guid _projectId;
    private readonly Guid? _additionId;
    private readonly Guid _organizationId;
    private readonly IMediator _mediator;
    private readonly IProjectUploader _projectUploader;
    private readonly IGeminiConnectedApp _geminiConnectedApp;
    private readonly IEventAggregator _events;
    private readonly ISqlServerInfo _serverInfo;
    private readonly ISyncModelBuilder _syncModelBuilder;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly IGeminiProjectResolver _projectResolver;
    /// <summary>
    /// Null until GetSyncPostsAsync first runs, then reused for the presenter's lifetime.
    /// </summary>
    private List<PostSyncModel> _posts;

    public SyncChangesPresenter(
        Guid projectId,
        Guid? additionId,
        Guid organizationId,
        ISyncChangesView view,
        IMediator mediator,
        IProjectUploader projectUploader,
        IGeminiConnectedApp geminiConnectedApp,
        IEventAggregator events,
        ISqlServerInfo serverInfo,
        ISyncModelBuilder syncModelBuilder,
        IDatabaseFacade databaseFacade,
        IGeminiProjectResolver projectResolver) : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _organizationId = organizationId;
        _mediator = mediator;
        _projectUploader = projectUploader;
        _geminiConnectedApp = geminiConnectedApp;
        _events = events;
        _serverInfo = serverInfo;
        _syncModelBuilder = syncModelBuilder;
        _databaseFacade = databaseFacade;
        _projectResolver = projectResolver;

        // The delegates are passed by position, so their order must match the
        // SyncChangesViewCommand constructor parameters.
        View.WithCommand(new SyncChangesViewCommand(
            GetPostsAsync,
            SubmitChangesAsync,
            PermittedSynchronizeAsync,
            GetOriginalPostAsync,
            GetGeminiConnectedProjectLinkAsync,
            HasNewerInstallationAsync,
            IsProjectOpenAsync,
            GetConnectedContractStatusAsync));
    }

    private async Task<List<Post>> GetPostsAsync()
    {
        var posts = await GetSyncPostsAsync();
        return GetPosts(posts);
    }

    private async Task<List<PostSyncModel>> GetSyncPostsAsync()
    {
        var projectInfo = await _projectResolver.ResolveAsync(_projectId);
        var projectScope = projectInfo.Scope(_organizationId, _additionId);

        // The ??= builds the list only on the first call; later calls return the same list
        // instance, even though the scope is still resolved each time.
        return _posts ??= await _syncModelBuilder.GetPostSyncModelsAsync(projectScope);
    }

    private async Task<UploadResult> SubmitChangesAsync(CancellationToken ct)
    {
        var syncPosts = await GetSyncPostsAsync();
        // A post is uploaded only when Validate returns an empty array. Invalid posts are left out
        // of the upload but still appear in the returned list with their messages.
        var validPosts = syncPosts.Where(c => c.Model.Validate().Length == 0).ToList();
        var projectInfo = await _projectResolver.ResolveAsync(_projectId, ct);
        var projectScope = projectInfo.Scope(_organizationId, _additionId);
        var uploadResult = await _projectUploader.UploadPostsAsync(projectScope, validPosts, ct);

        // The conflict refresh is published after every submit, while PostsUploadedArgs is
        // published only when at least one post went up.
        _events.Publish(new RefreshSyncConflictsArgs(_projectId));

        if (uploadResult.UploadedPosts > 0)
        {
            _events.Publish(new PostsUploadedArgs(_projectId, _additionId));
        }

        // A contract error is turned into an HttpConflict by reading its response body;
        // ConfigureAwait(false) lets the code after that read continue off the original context.
        var uploadError = uploadResult.ContractUploadError is null
            ? null
            : new HttpConflict
            {
                StatusCode = uploadResult.ContractUploadError.StatusCode,
                Url = uploadResult.ContractUploadError.Url,
                Method = uploadResult.ContractUploadError.Method,
                ErrorMessage = await uploadResult.ContractUploadError.GetResponseStringAsync().ConfigureAwait(false)
            };

        // Posts are mapped from the same cached models that were handed to the uploader.
        return new UploadResult()
        {
            Posts = GetPosts(syncPosts),
            Error = uploadError
        };
    }

    private Task<bool> PermittedSynchronizeAsync()
    {
        var query = new IsProjectSyncPermitted(_projectId);

        return _mediator.Send(query);
    }

    private Task<bool> IsProjectOpenAsync()
    {
        var query = new IsProjectOpen(_projectId);

        return _mediator.Send(query);
    }

    private async Task<string> GetOriginalPostAsync(Post post, MeasurementType[] types)
    {
        var query = new GetOriginalPost(post.Id, types);
        var result = await _mediator.Send(query);

        // The original post comes back from the query and is returned as indented JSON text.
        return result.JsonPrettify();
    }

    private async Task<string> GetGeminiConnectedProjectLinkAsync()
    {
        var query = new GetConnectedProjectInfo(_projectId);
        var result = await _mediator.Send(query);

        // Returns null when the project is not Gemini-connected, and a budget contract link
        // otherwise.
        return result.IsGeminiConnected ? _geminiConnectedApp.GetBudgetContractLink(result.GeminiConnectedProjectId) : null;
    }

    private async Task<bool> HasNewerInstallationAsync()
    {
        // True exactly when the database check reports that its version is not valid for this
        // installation.
        return !await _databaseFacade.HasValidDbVersionAsync(_serverInfo.GetConnectionString());
    }

    private Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync()
    {
        var query = new GetGeminiConnectedContractInfo(_projectId, _additionId);

        return _mediator.Send(query);
    }

    /// <summary>
    /// Projects each sync model onto a view Post. A missing upload time stays null, and an existing
    /// one is converted to local time.
    /// </summary>
    private static List<Post> GetPosts(List<PostSyncModel> posts)
    {
        var result = posts.Select(c => new Post
        {
            Id = new Guid(c.Model.Id),
            PostNr = c.Model.PostNumber,
            Connected = c.HasSynced,
            Changed = c.Changed,
            UploadDate = c.SyncInfo.UploadModified?.ToLocalTime(),
            HttpError = GerError(c.SyncInfo.Conflict),
            ValidationErrors = ValidatePost(c.Model),
        }).ToList();

        // Sorts by post number using PostnrComparer; List.Sort is not stable, so posts with equal
        // numbers may come out in any order.
        result.Sort((p1, p2) => PostnrComparer.Compare(p1.PostNr, p2.PostNr));

        return result;
    }

    /// <summary>
    /// Only MissingPostNumberParts yields a message; other validation errors produce no text
    /// here.
    /// </summary>
    private static string[] ValidatePost(Misazo.MeldeVan.Connected.Projects.Models.Post post)
    {
        var validationErrors = new List<string>();

        foreach (var validationError in post.Validate())
        {
            // Each matching error adds one message, so the array is empty when the post has no
            // MissingPostNumberParts error.
            if (validationError == PostValidationError.MissingPostNumberParts)
            {
                validationErrors.Add(Properties.Resources.PostNumberPartsCannotBeNullOrEmpty);
            }
        }

        return validationErrors.ToArray();
    }

    /// <summary>
    /// Empty or null conflict JSON means the post has no error, giving null; otherwise the JSON is
    /// parsed into an HttpConflict and shown through its ToString.
    /// </summary>
    private static string GerError(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return null;
        }

        var error = new HttpConflict(json);

        return error.ToString();
    }
}
