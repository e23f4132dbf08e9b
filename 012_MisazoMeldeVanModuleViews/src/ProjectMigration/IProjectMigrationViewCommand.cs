/*
 * Defines the command contract the project migration view calls, and gives every member a default
 * body so an implementer may override only what it needs. The defaults do no real work: migration
 * returns a default-constructed result, saving and checking a server report true, the server list
 * is empty, and the selector and wizard views come with fresh default commands.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.ProjectMigration;

[DelegatingContractImplementation]
public interface IProjectMigrationViewCommand : ICommand
{
    void ViewReady()
    {
    }

    Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateProjectsAsync(ISqlServerInfo sourceServerInfo,
        ISqlServerInfo targetServerInfo, Guid[] projectsId, bool deleteSourceProjects,
        CancellationToken cancellation = default)
    {
        return Task.FromResult<OneOf<Success, Error<string>, Error<Exception>>>(new());
    }

    IProjectsSelectorView GetProjectsSelectorView(ISqlServerInfo sourceServerInfo)
    {
        // The default ignores sourceServerInfo and builds a selector view around a new,
        // unconfigured command.
        return new ProjectsSelectorView(new ProjectsSelectorViewCommand());
    }

    ISqlServerWizardView GetServerConnWizard()
    {
        return new SqlServerWizardView(new SqlServerWizardViewCommand());
    }

    bool SaveSqlServerInfo(ISqlServerInfo serverInfo)
    {
        return true;
    }

    IEnumerable<ISqlServerInfo> GetUserServers()
    {
        return new List<ISqlServerInfo>();
    }

    bool CheckConnection(ISqlServerInfo serverInfo)
    {
        return true;
    }
}
