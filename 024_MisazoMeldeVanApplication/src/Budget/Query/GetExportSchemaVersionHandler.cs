/*
 * Answers a MediatR query for one project and addition. It loads the XML project id and standard
 * version string of each matching revision, then groups them by XML project id. For each group it
 * reports one schema version, picked by a fixed ranking from the versions the detector finds.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class GetExportSchemaVersionHandler : IRequestHandler<GetExportSchemaVersion, ExportSchemaVersion[]>
{
    private readonly IApplicationDbContext _db;
    private readonly INs3459VersionDetector _ns3459VersionDetector;

    public GetExportSchemaVersionHandler(
        IApplicationDbContext db,
        INs3459VersionDetector ns3459VersionDetector
    )
    {
        _db = db;
        _ns3459VersionDetector = ns3459VersionDetector;
    }

    public async Task<ExportSchemaVersion[]> Handle(GetExportSchemaVersion request, CancellationToken cancel)
    {
        // Only these two columns are read from the database. Grouping and version detection then
        // run in memory, after ToListAsync.
        var result = await _db.Revision
            .Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId)
            .Select(c => new
            {
                c.XmlProjectId,
                c.XmlStandardVersion
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Each distinct XmlProjectId yields one ExportSchemaVersion, and every group holds at
        // least one revision.
        return result
            .GroupBy(p => p.XmlProjectId)
            .Select(p => new ExportSchemaVersion(
                p.Key,
                Newest(p.Select(w => _ns3459VersionDetector.GetSchemaVersion(w.XmlStandardVersion)).ToArray()))
            )
            .ToArray();
    }

    /// <summary>
    /// The ranking is v2024_06, then v2023_05, then v2018_10; for example, {v2018_10, v2023_05}
    /// gives v2023_05. If none of the three appears, v2023_05 is returned.
    /// </summary>
    private static Ns3459Version Newest(Ns3459Version[] schemas)
        => schemas.Contains(Ns3459Version.v2024_06)
            ? Ns3459Version.v2024_06
            : schemas.Contains(Ns3459Version.v2023_05)
                ? Ns3459Version.v2023_05
                : schemas.Contains(Ns3459Version.v2018_10)
                    ? Ns3459Version.v2018_10
                    : Ns3459Version.v2023_05;
}
