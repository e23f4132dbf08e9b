/*
 * Implements the details view command by forwarding each member to a delegate chosen at
 * construction. Callers pass only the operations they need, and every delegate left null falls
 * back to the interface's default member through a private nested implementation. The view can
 * then call every member without null checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;

public class ProjectDetailsViewCommand : IProjectDetailsViewCommand
{
    private readonly Func<Task<bool>> _hasSyncAccessAsync;
    private readonly Func<Task<ConnectedProjectInfo>> _getConnectedProjectInfoAsync;
    private readonly Func<Task<List<Conflict>>> _getConflictsAsync;
    private readonly Func<Guid, string> _getGeminiConnectedProjectLink;
    private readonly Func<List<Conflict>, Task> _clearConflictsAsync;

    
    public ProjectDetailsViewCommand(
        Func<Task<bool>>? hasSyncAccessAsync = null,
        Func<Task<ConnectedProjectInfo>>? getConnectedProjectInfoAsync = null,
        Func<Task<List<Conflict>>>? getConflictsAsync = null,
        Func<Guid, string>? getGeminiConnectedProjectLink = null,
        Func<List<Conflict>, Task>? clearConflictsAsync = null)
    {
        // _impl is assigned by a field initializer, and initializers run before the constructor
        // body, so it is already set here even though it is declared further down.
        _hasSyncAccessAsync = hasSyncAccessAsync ?? _impl.HasSyncAccessAsync;
        _getConnectedProjectInfoAsync = getConnectedProjectInfoAsync ?? _impl.GetConnectedProjectInfoAsync;
        _getConflictsAsync = getConflictsAsync ?? _impl.GetConflictsAsync;
        _getGeminiConnectedProjectLink = getGeminiConnectedProjectLink ?? _impl.GetGeminiConnectedProjectLink;
        _clearConflictsAsync = clearConflictsAsync ?? _impl.ClearConflictsAsync;
    }

    /// <summary>
    /// The stored delegate is never null, because the constructor substitutes the default member
    /// for each missing argument.
    /// </summary>
    public Task<bool> HasSyncAccessAsync() => _hasSyncAccessAsync.Invoke();
    public Task<ConnectedProjectInfo> GetConnectedProjectInfoAsync() => _getConnectedProjectInfoAsync.Invoke();
    public Task<List<Conflict>> GetConflictsAsync() => _getConflictsAsync.Invoke();
    public string GetGeminiConnectedProjectLink(Guid geminiConnectedProjectId) => _getGeminiConnectedProjectLink.Invoke(geminiConnectedProjectId);
    public Task ClearConflictsAsync(List<Conflict> conflicts) => _clearConflictsAsync.Invoke(conflicts);
    
    /// <summary>
    /// DefaultImplementation has an empty body, so this compiles only because every interface
    /// member has a default body, and calls through _impl reach those bodies.
    /// </summary>
    private readonly IProjectDetailsViewCommand _impl = new DefaultImplementation();
    private class DefaultImplementation : IProjectDetailsViewCommand {}
}
