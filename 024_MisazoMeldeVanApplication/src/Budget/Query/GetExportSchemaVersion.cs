/*
 * Declares a request for export schema versions by project and optional addition, answered with
 * XML project id and Ns3459Version pairs.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetExportSchemaVersion(Guid ProjectId, Guid? AdditionId) : IRequest<ExportSchemaVersion[]>;

    public record ExportSchemaVersion(string XmlProjectId, Ns3459Version Ns3459Version);
}
