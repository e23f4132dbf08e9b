/*
 * MediatR request pairing a read-only revision with a project, answered by a handler that returns
 * a RevisionReport.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Reports.Query;

public record GetRevisionReport(
    IReadonlyRevision Revision, IReadonlyProject Project) : IRequest<RevisionReport>;
