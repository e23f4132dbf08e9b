/*
 * Implements IProjectConnectorViewCommand by forwarding each method to a delegate chosen at
 * construction. Each delegate is optional. A null argument falls back to the matching method of a
 * nested DefaultImplementation. That class declares no members of its own, so it relies on the
 * interface's default bodies. A caller can therefore supply only the operations it needs and leave
 * the rest at their defaults.
 */
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;

public class ProjectConnectorViewCommand : IProjectConnectorViewCommand
{
    private readonly Func<Task<Project>> _getProjectAsync;
    private readonly Func<Task<bool>> _isGeminiProjectCreatorAsync;
    private readonly Func<Task<bool>> _hasProjectPostsAsync;
    private readonly Func<bool, CancellationToken, Task<CreateProjectResult>> _createProjectAsync;
    private readonly Func<Task<List<string>>> _getDuplicatedPostsAsync;
    private readonly Func<Task<List<string>>> _getInvalidPostsAsync;
    private readonly Func<string, Task<bool>> _isUniqueNumberAsync;
    private readonly Func<Task<string>> _getNextProjectNumberAsync;
    private readonly Func<Project, Task> _saveProjectAsync;
    private readonly Func<Task<GeminiConnectedContractInfo>> _getConnectedContractStatusAsync;
    /// <summary>
    /// The field initializer runs before the constructor body, so _impl already exists when the
    /// fallbacks below are bound to it.
    /// </summary>
    private readonly IProjectConnectorViewCommand _impl = new DefaultImplementation();

    public ProjectConnectorViewCommand(
        Func<Task<Project>>? getProjectAsync = null,
        Func<Task<bool>>? isGeminiProjectCreatorAsync = null,
        Func<Task<bool>>? hasProjectPostsAsync = null,
        Func<bool, CancellationToken, Task<CreateProjectResult>>? createProjectAsync = null,
        Func<Task<List<string>>>? getDuplicatedPostsAsync = null,
        Func<Task<List<string>>>? getInvalidPostsAsync = null,
        Func<string, Task<bool>>? isUniqueNumberAsync = null,
        Func<Task<string>>? getNextProjectNumberAsync = null,
        Func<Project, Task>? saveProjectAsync = null,
        Func<Task<GeminiConnectedContractInfo>>? getConnectedContractStatusAsync = null)
    {
        // Each fallback is a delegate bound once to the _impl instance. For example, passing only
        // getProjectAsync leaves the other nine operations on the interface defaults.
        _getProjectAsync = getProjectAsync ?? _impl.GetProjectAsync;
        _isGeminiProjectCreatorAsync = isGeminiProjectCreatorAsync ?? _impl.IsGeminiProjectCreatorAsync;
        _hasProjectPostsAsync = hasProjectPostsAsync ?? _impl.HasProjectPostsAsync;
        _createProjectAsync = createProjectAsync ?? _impl.CreateProjectAsync;
        _getDuplicatedPostsAsync = getDuplicatedPostsAsync ?? _impl.GetDuplicatedPostsAsync;
        _getInvalidPostsAsync = getInvalidPostsAsync ?? _impl.GetInvalidPostsAsync;
        _isUniqueNumberAsync = isUniqueNumberAsync ?? _impl.IsUniqueNumberAsync;
        _getNextProjectNumberAsync = getNextProjectNumberAsync ?? _impl.GetNextProjectNumberAsync;
        _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
        _getConnectedContractStatusAsync = getConnectedContractStatusAsync ?? _impl.GetConnectedContractStatusAsync;
    }

    public Task<Project> GetProjectAsync()
        => _getProjectAsync();

    public Task<bool> IsGeminiProjectCreatorAsync()
        => _isGeminiProjectCreatorAsync();

    public Task<bool> HasProjectPostsAsync()
        => _hasProjectPostsAsync();

    /// <summary>
    /// includePosts and the cancellation token pass through unchanged to whichever delegate was
    /// chosen.
    /// </summary>
    public Task<CreateProjectResult> CreateProjectAsync(bool includePosts, CancellationToken cancellationToken)
        => _createProjectAsync(includePosts, cancellationToken);

    public Task<List<string>> GetDuplicatedPostsAsync()
        => _getDuplicatedPostsAsync();

    public Task<List<string>> GetInvalidPostsAsync()
        => _getInvalidPostsAsync();

    public Task<bool> IsUniqueNumberAsync(string number)
        => _isUniqueNumberAsync(number);

    public Task<string> GetNextProjectNumberAsync()
        => _getNextProjectNumberAsync();

    public Task SaveProjectAsync(Project project)
        => _saveProjectAsync(project);

    public Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync()
        => _getConnectedContractStatusAsync();

    /// <summary>
    /// An empty class can implement the interface only because the interface supplies a default for
    /// every member.
    /// </summary>
    private class DefaultImplementation : IProjectConnectorViewCommand;
}
