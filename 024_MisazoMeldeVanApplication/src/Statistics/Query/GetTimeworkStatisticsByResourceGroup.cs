/*
 * Request type for one project's timework statistics, returned as StatTimework rows.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Statistics.Query;


public record GetTimeworkStatisticsByResourceGroup(Guid ProjectId) : IRequest<List<StatTimework>>;
