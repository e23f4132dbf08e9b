using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <param name="ProjectId">Project Id</param>
public record GetTenderConnectedBudgetData(Guid ProjectId) : IRequest<(HashSet<Guid> EngineeringCostValidateVolumeFromAnotherBudgets,
        HashSet<(Guid BudgetId, Guid RevisionId, Guid[] FeatureVariants)> FeatureVariantSelections)>;
