/*
 * Turns optional delegates into an IProjectBoardViewCommand: each member calls the delegate that
 * was passed in, or, when null was passed, the interface's default member reached through a
 * private empty implementation.
 */
using Misazo.MeldeVan.Infrastructure.EventTopics;

namespace Misazo.MeldeVan.Module.Views.ProjectBoard;

public class ProjectBoardViewCommand(
    Func<ProjectArgs, Task>? showViewAsync = null,
    Func<Task>? viewReadyAsync = null,
    Func<string>? getGeminiConnectedProjectLink = null,
    Func<string>? getSmartDokUrl = null
        ) : IProjectBoardViewCommand
{
    private readonly IProjectBoardViewCommand _impl = new DefaultImplementation();
    /// <summary>
    /// The cast is needed because default interface members can be reached only through the
    /// interface type; the bound method group then serves as the fallback.
    /// </summary>
    private readonly Func<ProjectArgs, Task> _showViewAsync = showViewAsync ?? ((IProjectBoardViewCommand)new DefaultImplementation()).ShowViewAsync;
    private readonly Func<Task> _viewReadyAsync = viewReadyAsync ?? ((IProjectBoardViewCommand)new DefaultImplementation()).ViewReadyAsync;
    private readonly Func<string> _getGeminiConnectedProjectLink = getGeminiConnectedProjectLink ?? ((IProjectBoardViewCommand)new DefaultImplementation()).GetGeminiConnectedProjectLink;
    private readonly Func<string> _getSmartDokUrl = getSmartDokUrl ?? ((IProjectBoardViewCommand)new DefaultImplementation()).GetSmartDokUrl;

    public Task ShowViewAsync(ProjectArgs projectArgs) => _showViewAsync(projectArgs);

    public Task ViewReadyAsync() => _viewReadyAsync();

    public string GetGeminiConnectedProjectLink() => _getGeminiConnectedProjectLink();

    public string GetSmartDokUrl() => _getSmartDokUrl();

    /// <summary>
    /// It has no members of its own, so calls made through it run the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IProjectBoardViewCommand
    {
    }
}
