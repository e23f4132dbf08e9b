/*
 * Holds the event arguments for a set of selected resource ids and a delegate-backed
 * implementation of IProjectResourcesViewCommand. Each interface member forwards to a function
 * passed to the constructor. Any argument left null falls back to the interface's own default
 * body, reached through a private class that adds no members of its own.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources
{
    /// <summary>
    /// Event arguments naming the chosen resources by their ids.
    /// </summary>
    public class ResourceSelectedArgs : EventArgs
    {
        public ResourceSelectedArgs(Guid[] resourceIds)
        {
            ResourceIds = resourceIds;
        }

        public Guid[] ResourceIds { get; }
    }

    public class ProjectResourcesViewCommand : IProjectResourcesViewCommand
    {
        /// <summary>
        /// Created with every instance, but used only for constructor arguments that are null.
        /// </summary>
        private readonly IProjectResourcesViewCommand _impl = new DefaultImplementation();
        private readonly Func<IResourceGroupView> _getResourceGroupView;
        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<Addition, Task> _additionChangedAsync;

        public ProjectResourcesViewCommand(Func<Task> viewReadyAsync = null, Func<IResourceGroupView> getResourceGroupView = null, Func<Addition, Task> additionChangedAsync = null)
        {
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _getResourceGroupView = getResourceGroupView ?? _impl.GetResourceGroupView;
            _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        }

        public Task ViewReadyAsync() => _viewReadyAsync.Invoke();

        public IResourceGroupView GetResourceGroupView() => _getResourceGroupView.Invoke();

        /// <summary>
        /// The addition goes straight to the delegate, null included.
        /// </summary>
        public Task AdditionChangedAsync(Addition addition) => _additionChangedAsync.Invoke(addition);

        private class DefaultImplementation : IProjectResourcesViewCommand
        {
            public DefaultImplementation()
            {
            }
        }
    }
}
