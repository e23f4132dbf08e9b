/*
 * Declares a MediatR request carrying a project ID and expecting a List<StatResource> response.
 */
using System;
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Statistics.Query
{
    public record GetResourceGroupStatistics(Guid ProjectId) : IRequest<List<StatResource>>;
}
