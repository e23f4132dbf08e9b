/*
 * Asks MediatR for the list of Prognosis values for a single project.
 */
using System;
using System.Collections.Generic;
using MediatR;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Budget.Query;

public sealed record GetBudgetPrognosis(
    Guid ProjectId
) : IRequest<List<Prognosis>>
{
}
