/*
 * Lets the copy-project view call copy and project-name operations through delegates supplied by
 * its presenter. Any operation left null falls back to the interface's no-op default.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.CopyProject;

[DelegatingContractImplementation]
public interface ICopyProjectViewCommand : ICommand
{
    /// <summary>
    /// The defaults do nothing: copy completes at once and the name query returns an empty string.
    /// </summary>
    public Task CopyAsync(CopyProjectOption options, string projectName) => Task.CompletedTask;

    public Task<string> GetProjectNameAsync() => Task.FromResult(string.Empty);
}

public class CopyProjectViewCommand : ICopyProjectViewCommand
{
    private readonly Func<CopyProjectOption, string, Task> _copyAsync;

    private readonly Func<Task<string>> _getProjectNameAsync;

    /// <summary>
    /// Default interface members can only be called through an interface-typed reference, so an
    /// empty nested implementer supplies them. The field initializer runs before the constructor
    /// body, so it is already set there.
    /// </summary>
    private readonly ICopyProjectViewCommand _impl = new DefaultImplementation();

    public CopyProjectViewCommand(Func<CopyProjectOption, string, Task> copyAsync = null, Func<Task<string>> getProjectNameAsync = null)
    {
        // A null delegate is replaced by the default, so callers may pass only the operations they
        // need.
        _copyAsync           = copyAsync ?? _impl.CopyAsync;
        _getProjectNameAsync = getProjectNameAsync ?? _impl.GetProjectNameAsync;
    }

    public Task CopyAsync(CopyProjectOption options, string projectName) => _copyAsync(options, projectName);

    public Task<string> GetProjectNameAsync() => _getProjectNameAsync();

    private class DefaultImplementation : ICopyProjectViewCommand { }
}
