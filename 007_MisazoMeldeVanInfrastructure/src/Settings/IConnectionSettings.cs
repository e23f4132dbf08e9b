using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Infrastructure.Settings;

/// <summary>
/// The database servers the user has connected to, kept in the settings file.
/// </summary>
public interface IConnectionSettings
{
    List<MeldeVanSettings.Server> Servers { get; }

    List<ISqlServerInfo> GetSqlServers();

    MeldeVanSettings.Server AddOrUpdateServer(ISqlServerInfo serverInfo);

    void DeleteServer(ISqlServerInfo serverInfo);
}
