/*
 * Adapts plain delegates to IResourceStatisticViewCommand so a caller can supply only the
 * callbacks it needs, as named arguments. Each member forwards to a delegate chosen once in the
 * constructor. That delegate is the one passed in, or, when that argument is null, the matching
 * method of a nested default implementation that relies on the interface's own default bodies.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics
{
    public class ResourceStatisticViewCommand : IResourceStatisticViewCommand
    {
        private readonly Func<System.Threading.Tasks.Task> _viewReadyAsync;
        private readonly Action<StatResource> _selectedResourceGroupChanged;
        private readonly Action _print;
        private readonly Action _loadResourceGroups;
        private readonly Action<StatResource> _filterPosts;
        private readonly Action<HelpChapters> _showHelp;
        private readonly Func<System.Threading.Tasks.Task<List<ICustomReportSource>>> _getCustomReportsAsync;
        private readonly Func<System.Threading.Tasks.Task> _printWrongAdditionAsync;

        /// <summary>
        /// Typed as the interface because default interface members can only be called through the
        /// interface type. As a field initializer it is already set when the constructor body reads
        /// it.
        /// </summary>
        private readonly IResourceStatisticViewCommand _impl = new DefaultImplementation();

        public ResourceStatisticViewCommand(
            Func<System.Threading.Tasks.Task>? viewReadyAsync = null,
            Action<StatResource>? selectedResourceGroupChanged = null,
            Action? print = null,
            Action? loadResourceGroups = null,
            Action<StatResource>? filterPosts = null,
            Action<HelpChapters>? showHelp = null,
            Func<System.Threading.Tasks.Task<List<ICustomReportSource>>>? getCustomReportsAsync = null,
            Func<System.Threading.Tasks.Task>? printWrongAdditionAsync = null)
        {
            // Each ?? binds the fallback as a method group on _impl, so an omitted callback runs
            // the interface default instead of throwing on a null delegate. The choice is fixed
            // for the object's lifetime because the fields are readonly.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _selectedResourceGroupChanged = selectedResourceGroupChanged ?? _impl.SelectedResourceGroupChanged;
            _print = print ?? _impl.Print;
            _loadResourceGroups = loadResourceGroups ?? _impl.LoadResourceGroups;
            _filterPosts = filterPosts ?? _impl.FilterPosts;
            _showHelp = showHelp ?? _impl.ShowHelp;
            _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
            _printWrongAdditionAsync = printWrongAdditionAsync ?? _impl.PrintWrongAdditionAsync;
        }

        public System.Threading.Tasks.Task ViewReadyAsync() => _viewReadyAsync();

        public void SelectedResourceGroupChanged(StatResource resource) => _selectedResourceGroupChanged(resource);

        public void Print() => _print();

        public void LoadResourceGroups() => _loadResourceGroups();

        public void FilterPosts(StatResource resource) => _filterPosts(resource);

        public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

        public System.Threading.Tasks.Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

        public System.Threading.Tasks.Task PrintWrongAdditionAsync() => _printWrongAdditionAsync();

        /// <summary>
        /// Has no members of its own, which compiles only because every interface member it must
        /// supply has a default body in the interface.
        /// </summary>
        private class DefaultImplementation : IResourceStatisticViewCommand
        {
        }
    }
}
