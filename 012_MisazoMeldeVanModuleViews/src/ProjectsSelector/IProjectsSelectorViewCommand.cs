/*
 * Declares how the projects selector view obtains its project filter view. Implementers may
 * provide their own GetProjectFilterView; otherwise the default body builds a fresh filter view
 * each time it is called.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectsSelector;

/// <summary>
/// <see cref="IProjectsSelectorView"/> command.
/// </summary>
[DelegatingContractImplementation]
#pragma warning disable CA1040 // Avoid empty interfaces. This is meant to be a command object which can be implemented by the client and used to decouple dependencies in MVP. Allows for delegating methods to have similar calling method for String resources.
public interface IProjectsSelectorViewCommand : ICommand
{
    /// <summary>
    /// GetProjectFilterView method.
    /// </summary>
    public IProjectFilterView GetProjectFilterView()
    {
        // A new filter view and command are made on every call; its command receives null instead
        // of any delegate.
        return new ProjectFilterView(new ProjectFilterViewCommand(null));
    }
}
#pragma warning restore CA1040 // Avoid empty interfaces.
