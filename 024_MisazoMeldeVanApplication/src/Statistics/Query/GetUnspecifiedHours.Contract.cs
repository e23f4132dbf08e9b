using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Hours added to project, but without any production code defined
/// </summary>
public record GetUnspecifiedHours(Guid ProjectId, DateTime? DateFrom, DateTime? DateTo) : IRequest<List<WorkUnit>>;
