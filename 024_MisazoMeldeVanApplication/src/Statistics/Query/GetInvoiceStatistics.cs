/*
 * Describes a request for invoice statistics with an optional user, an optional date range,
 * project statuses and two flags.
 */
using MediatR;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetInvoiceStatistics(
    Guid? UserId,
    DateTime? From,
    DateTime? To,
    ProjectStatus[] Statuses,
    bool Regular,
    bool Addition) : IRequest<List<InvoiceStatisticsItem>>;
