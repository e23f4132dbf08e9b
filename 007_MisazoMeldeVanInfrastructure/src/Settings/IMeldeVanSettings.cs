using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Lic;

namespace Misazo.MeldeVan.Infrastructure.Settings;

/// <summary>
/// The user's settings file (meldevan.json); Write saves the changes.
/// </summary>
public interface IMeldeVanSettings
{
    Guid AppId { get; set; }

    string AcceptedAppVersion { get; set; }

    AppEnvironment Environment { get; set; }

    License License { get; set; }

    bool SendErrorReports { get; set; }

    bool SendUsageStatistics { get; set; }

    Guid? LastSignedInTenantId { get; set; }

    string LastSignedInUsername { get; set; }

    string ProjectXmlImportFolder { get; set; }

    string ProjectXmlExportFolder { get; set; }

    string DocumentAdditionFolder { get; set; }

    string DocumentMeasurementFolder { get; set; }

    string DocumentProjectFolder { get; set; }

    string DocumentAccompanyLetterFolder { get; set; }

    string DocumentOutgoingInvoiceFolder { get; set; }

    string DocumentSmallProjectFolder { get; set; }

    string DocumentSubcontractorFolder { get; set; }

    string DocumentTenderFolder { get; set; }

    string DocumentIncomingInvoiceFolder { get; set; }

    string Culture { get; set; }

    MeldeVanSettings.HighDpiMode DpiMode { get; set; }

    void Write();

    List<ISqlServerInfo> GetSqlServers();

    MeldeVanSettings.Server AddOrUpdateServer(ISqlServerInfo serverInfo);

    void DeleteServer(ISqlServerInfo serverInfo);
}
