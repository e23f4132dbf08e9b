/*
 * Implements the linker command by forwarding each call to a delegate. A delegate not supplied
 * falls back to the same method on an empty nested class. That class has no members, so the call
 * ends up in the interface's default bodies. The presenter supplies both delegates.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

public class ProjectLinkerViewCommand : IProjectLinkerViewCommand
{
    /// <summary>
    /// The nested class is empty, so calls through this field run the interface's default methods.
    /// </summary>
    private readonly IProjectLinkerViewCommand _impl = new DefaultImplementation();
    private readonly Func<IProjectsSelectorView> _getProjectsSelectorView;
    private readonly Func<string, string, Guid[], Task<Project>> _createMasterProjectAsync;

    public ProjectLinkerViewCommand(
        Func<IProjectsSelectorView>? getProjectsSelectorView = null,
        Func<string, string, Guid[], Task<Project>>? createMasterProjectAsync = null)
    {
        // A null argument means the default method is bound instead, so neither field is ever
        // null.
        _getProjectsSelectorView = getProjectsSelectorView ?? _impl.GetProjectsSelectorView;
        _createMasterProjectAsync = createMasterProjectAsync ?? _impl.CreateMasterProjectAsync;
    }

    public IProjectsSelectorView GetProjectsSelectorView()
    {
        return _getProjectsSelectorView();
    }

    public Task<Project> CreateMasterProjectAsync(string name, string number, Guid[] subprojectIds)
    {
        return _createMasterProjectAsync(name, number, subprojectIds);
    }

    private class DefaultImplementation : IProjectLinkerViewCommand
    {
    }
}
