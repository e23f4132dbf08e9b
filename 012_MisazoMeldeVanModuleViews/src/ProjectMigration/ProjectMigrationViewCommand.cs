/*
 * Implements the project migration view's command contract by forwarding each member to a delegate
 * given to the constructor. A delegate left null falls back to the matching member of a nested
 * implementation that declares nothing itself, so those calls run the interface's own default
 * bodies. Callers supply only the operations they handle: view readiness, migrating selected
 * project ids between two SQL servers, building selector and connection wizard views, saving and
 * listing server info, and checking connections.
 */
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.ProjectMigration
{
    public class ProjectMigrationViewCommand : IProjectMigrationViewCommand
    {
        private readonly Action _viewReady;
        private readonly Func<ISqlServerInfo, ISqlServerInfo
            ,Guid[]
            , bool, CancellationToken, Task<OneOf<Success, Error<string>, Error<Exception>>>> _migrateProjectsAsync;

        private readonly Func<ISqlServerInfo, IProjectsSelectorView> _getProjectsSelectorView;
        private readonly Func<ISqlServerWizardView> _getServerConnWizard;
        private readonly Func<ISqlServerInfo, bool> _saveSqlServerInfo;
        private readonly Func<IEnumerable<ISqlServerInfo>> _getUserServers;

        private readonly Func<ISqlServerInfo, bool> _checkConnection;

        public ProjectMigrationViewCommand(Action viewReady = null
            ,Func<ISqlServerInfo, ISqlServerInfo, Guid[] , bool, CancellationToken, Task<OneOf<Success, Error<string>, Error<Exception>>>> migrateProjectsAsync = null
            ,Func<ISqlServerInfo, IProjectsSelectorView> getProjectsSelectorView = null
            ,Func<ISqlServerWizardView> getServerConnWizard = null
            ,Func<ISqlServerInfo, bool> saveSqlServerInfo = null
            ,Func<IEnumerable<ISqlServerInfo>> getUserServers = null
            ,Func<ISqlServerInfo, bool> checkConnection = null)
        {
            // _impl is set by its field initializer, which runs before this body, so these
            // fallbacks bind to a live instance even though the field is declared further down.
            _viewReady = viewReady ?? _impl.ViewReady;
            _migrateProjectsAsync = migrateProjectsAsync ?? _impl.MigrateProjectsAsync;
            _getProjectsSelectorView = getProjectsSelectorView ?? _impl.GetProjectsSelectorView;
            _getServerConnWizard = getServerConnWizard ?? _impl.GetServerConnWizard;
            _saveSqlServerInfo = saveSqlServerInfo ?? _impl.SaveSqlServerInfo;
            _getUserServers = getUserServers ?? _impl.GetUserServers;
            _checkConnection = checkConnection ?? _impl.CheckConnection;
        }

        /// <summary>
        /// Fallback target; the delegates bound to it are captured once in the constructor and
        /// never rebound.
        /// </summary>
        readonly IProjectMigrationViewCommand _impl = new DefaultImplementation();

        public void ViewReady()
        {
            _viewReady();
        }

        public Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateProjectsAsync(
            ISqlServerInfo sourceServerInfo, ISqlServerInfo targetServerInfo, Guid[] projectsId
            , bool deleteSourceProjects, CancellationToken cancellation)
        {
            // Passes all five arguments through unchanged; whether success, a message error or an
            // exception error comes back depends entirely on the supplied or default delegate.
            return _migrateProjectsAsync(sourceServerInfo,targetServerInfo, projectsId, deleteSourceProjects, cancellation);
        }

        public IProjectsSelectorView GetProjectsSelectorView(ISqlServerInfo sourceServerInfo)
        {
            return _getProjectsSelectorView(sourceServerInfo);
        }
        
        public ISqlServerWizardView GetServerConnWizard()
        {
            return _getServerConnWizard();
        }

        public bool SaveSqlServerInfo(ISqlServerInfo serverInfo)
        {
            return _saveSqlServerInfo(serverInfo);
        }

        public IEnumerable<ISqlServerInfo> GetUserServers()
        {
            return _getUserServers();
        }

        public bool CheckConnection(ISqlServerInfo serverInfo)
        {
            return _checkConnection(serverInfo);
        }

        /// <summary>
        /// Declares no members, so every call routed here runs the default body that
        /// IProjectMigrationViewCommand itself defines.
        /// </summary>
        private class DefaultImplementation : IProjectMigrationViewCommand
        {
        }
    }
}
