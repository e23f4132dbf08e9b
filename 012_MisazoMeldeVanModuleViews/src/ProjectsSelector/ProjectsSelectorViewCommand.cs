/*
 * Supplies ProjectsSelectorView's filter view through a delegate given to the constructor. When no
 * delegate is given, it falls back to the interface's own default GetProjectFilterView, reached
 * through an empty nested implementation.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectsSelector;

public class ProjectsSelectorViewCommand : IProjectsSelectorViewCommand
{
    private readonly Func<IProjectFilterView> _getProjectFilterView;

    private readonly IProjectsSelectorViewCommand _impl = new DefaultImplementation();

    public ProjectsSelectorViewCommand(Func<IProjectFilterView> getProjectFilterView = null)
    {
        _getProjectFilterView = getProjectFilterView ?? _impl.GetProjectFilterView;
    }

    public IProjectFilterView GetProjectFilterView() => _getProjectFilterView.Invoke();

    private class DefaultImplementation : IProjectsSelectorViewCommand
    {
    }
}
