using System;
using System.Threading;
using System.Threading.Tasks;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

public interface ISyncHelper
{
    /// <summary>
    /// Copies the given projects from one database to another.
    /// </summary>
    Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateProjectsAsync(ISqlServerInfo sourceServer, ISqlServerInfo targetServer, Guid[] projectIds, CancellationToken cancelToken = default);
}
