/*
 * Defines the request for project statistics. It can filter by user, by a set of statuses, by a
 * date range on a chosen kind of date, and by a master project.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Expressions;
using MediatR;
using Misazo.MeldeVan.Application.Common.Models;
using Microsoft.Extensions.Options;

namespace Misazo.MeldeVan.Application.Statistics.Query;

/// <summary>
/// Paging defaults to index 1 with a page size of int.MaxValue, so callers that pass neither get
/// every row on one page.
/// </summary>
public record GetProjectStatistics(
    Guid? UserId,
    ProjectStatus[] ProjectStatuses,
    DateTime? DateFrom,
    DateTime? DateTo,
    ProjectFilterDateType FilterDateType,
    Guid? MasterProjectId = null,
    int PageIndex = 1,
    int PageSize = int.MaxValue) : IRequest<ProjectStatistics>;
