using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Query for one project's per-resource, per-cost-group totals. The two unspecified-hours strings
/// are parsed as decimals; a '.' is swapped for ',' before parsing, so the current culture decides
/// how they read.
/// </summary>
public record GetSummaryTimeStatistics(Guid ProjectId, DateTime? DateFrom, DateTime? DateTo, string UnspecifiedWorkerHours,
    string UnspecifiedMachineHours) : IRequest<List<SummaryTimeStat>>;
