/*
 * Connects a project details view to the application layer for a single project. The constructor
 * gives the view a command object built from five private methods. Each of these forwards to a
 * mediator request scoped to the stored project id, or to the connected app's link lookup. It also
 * subscribes to two event topics and ties both subscriptions to the view's disposal. Any tenant
 * settings change makes the view reload permissions, and a conflict refresh aimed at this project
 * makes it reload conflicts.
 */
using MediatR;
using Misazo.MeldeVan.Application.GeminiConnected.Command;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;

[DelegatingContractImplementation]
public interface IProjectDetailsViewCommand : ICommand
{
    /// <summary>
    /// Without an override, each member answers with a neutral value: no sync access, an empty info
    /// object, an empty list, an empty string or an already completed task.
    /// </summary>
    public Task<bool> HasSyncAccessAsync() => Task.FromResult(false);
    
    public Task<ConnectedProjectInfo> GetConnectedProjectInfoAsync() => Task.FromResult(new ConnectedProjectInfo());
    
    public Task<List<Conflict>> GetConflictsAsync() => Task.FromResult(new List<Conflict>());
    
    public string GetGeminiConnectedProjectLink(Guid geminiConnectedProjectId) => string.Empty;
    
    public Task ClearConflictsAsync(List<Conflict> conflicts) => Task.CompletedTask;
}

public class ProjectDetailsPresenter : Presenter<IProjectDetailsView>
{
    private readonly Guid _projectId;
    private readonly IMediator _mediator;
    private readonly IGeminiConnectedApp _geminiConnectedApp;

    public ProjectDetailsPresenter(Guid projectId, IProjectDetailsView view, IMediator mediator, IEventAggregator events, IGeminiConnectedApp geminiConnectedApp) : base(view)
    {
        _geminiConnectedApp = geminiConnectedApp;
        _projectId = projectId;
        _mediator = mediator;

        View.DisposeWith(
            events.SubscribeTask<TenantSettingsChangedArgs>(TenantSettingsChangedAsync),
            events.SubscribeTask<RefreshSyncConflictsArgs>(RefreshSyncConflictsAsync));
        
        // The delegates are passed in the same order as the interface declares its members.
        View.WithCommand(new ProjectDetailsViewCommand(
            HasSyncAccessAsync,
            GetConnectedProjectInfoAsync,
            GetConflictsAsync,
            GetGeminiConnectedProjectLink,
            ClearConflictsAsync));
    }
    
    private Task<bool> HasSyncAccessAsync() => _mediator.Send(new IsProjectSyncPermitted(_projectId));
    
    private Task<ConnectedProjectInfo> GetConnectedProjectInfoAsync() => _mediator.Send(new GetConnectedProjectInfo(_projectId));
    
    private Task<List<Conflict>> GetConflictsAsync() => _mediator.Send(new GetSyncConflicts(_projectId));
    
    private string GetGeminiConnectedProjectLink(Guid geminiConnectedProjectId) => _geminiConnectedApp.GetBudgetContractLink(geminiConnectedProjectId);
    
    private Task ClearConflictsAsync(List<Conflict> conflicts)
    {
        // Only the sync info ids of the conflicts go into the request, so an empty conflict list
        // yields an empty id list.
        var infoIds = conflicts.Select(c => c.ProjectSyncInfoId).ToList();
        return _mediator.Send(new ClearProjectSyncInfoConflict(infoIds));
    }
    
    private async Task TenantSettingsChangedAsync(TenantSettingsChangedArgs args)
    {
        await InvokeAsync(_ => View.ReloadPermissionsAsync());
    }
    
    private async Task RefreshSyncConflictsAsync(RefreshSyncConflictsArgs args)
    {
        // Refresh events that carry another project's id are ignored and leave this view
        // untouched.
        if (args.ProjectId == _projectId)
        {
            await InvokeAsync(_ => View.ReloadConflictsAsync());
        }
    }
}
