using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public partial class GetProjectBoardStatisticsHandler(IApplicationDbContext db)
    : StatisticsBase(db), IRequestHandler<GetProjectBoardStatistics, ProjectBoardStatistics>
{
}
