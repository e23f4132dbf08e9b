/*
 * Builds the resource list for one project addition: sums calculation quantities per resource and
 * budget, then expands each calculated resource into the child resources it depends on. Handle
 * runs one grouped database query and renames predefined resources in memory. It then asks the
 * injected resource-tree handler for the project's tree and multiplies quantities down each child
 * relation. Both lists are returned together.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Application.Resource.Query;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    using Misazo.MeldeVan.Domain.Entities;
    public class GetProjectResourcesHandler : IRequestHandler<GetProjectResources, GetProjectResourcesResult>
    {
        private readonly IApplicationDbContext _db;
        /// <summary>
        /// Called directly rather than through a mediator, so the tree is built within this same
        /// request.
        /// </summary>
        private readonly IRequestHandler<GetResourceTree, Domain.Custom.ResourceTree> _resourceTreeHandler;

        public GetProjectResourcesHandler(IApplicationDbContext db, IRequestHandler<GetResourceTree, Domain.Custom.ResourceTree> resourceTreeHandler)
        {
            _db = db;
            _resourceTreeHandler = resourceTreeHandler;
        }

        public async Task<GetProjectResourcesResult> Handle(GetProjectResources request, CancellationToken cancel)
        {
            // Customer-specific resources are excluded. Calculated resources put the calculation
            // row Id into the grouping key, so each calculation row stays its own group. Other
            // resources get null there, which merges all their rows within a budget.
            var predefinedResources = await _db.Calculation
                .Where(p => p.Budget.ProjectId == request.ProjectId &&
                            p.Budget.AdditionId == request.AdditionId &&
                            !p.Resource.CustomerId.HasValue)
                .GroupBy(p => new
                {
                    p.ResourceId,
                    p.Resource.ResourceGroupId,
                    p.BudgetId,
                    p.Resource.Name,
                    p.Resource.UnitName,
                    p.Resource.PriceRequest,
                    p.Resource.MarkupPercent,
                    p.Resource.UnitCost,
                    p.Resource.IsCalculated,
                    SkipQuantity = p.Budget.IsAlternative || p.Budget.IsOptional,
                    CorrectionFactor = p.Budget.Quantity > 0 ? p.Budget.PrognosedQuantity / p.Budget.Quantity : 1,
                    Id = p.Resource.IsCalculated ? (Guid?)p.Id : null
                })
                .Select(p => new ProjectResource
                {
                    Id = p.Key.ResourceId,
                    ResourceGroupId = p.Key.ResourceGroupId,
                    BudgetId = p.Key.BudgetId,
                    CalculatedQuantity = p.Key.SkipQuantity ? 0 : p.Sum(w => w.ResourceQuantity),
                    CorrectedQuantity = p.Key.SkipQuantity ? 0 : (p.Sum(w => w.ResourceQuantity) * p.Key.CorrectionFactor),
                    Name = p.Key.Name,
                    UnitName = p.Key.UnitName,
                    PriceRequest = p.Key.PriceRequest,
                    MarkupPercent = p.Key.MarkupPercent,
                    UnitCost = p.Key.UnitCost,
                    IsCalculated = p.Key.IsCalculated
                })
                .OrderBy(p => p.Name)
                .ToListAsync(cancel);

            // Names are replaced after the query has run. This builds a temporary entity holding
            // only the Id and takes its NativeName.
            foreach (var p in predefinedResources.Where(p => Domain.Entities.Resource.IsPredefined(p.Id)))
            {
                p.Name = new Domain.Entities.Resource { Id = p.Id }.NativeName;
            }

            // Requests the project-scoped tree without global resources but with predefined ones,
            // so that calculated resources can find their children.
            var resourceTree = await _resourceTreeHandler.Handle(
                new GetResourceTree(request.ProjectId) { GlobalResources = false, WithPredefined = true },
                cancel).ConfigureAwait(false);

            var relatedResources = new List<ProjectResource>();
            // Every child relation of every calculated resource adds a separate entry, each with a
            // single parent in MainResourceIds. The same child under two parents stays as two
            // entries. Example: a corrected 6 with a relation quantity of 2.5 gives 15.
            foreach (var resource in predefinedResources.Where(p => p.IsCalculated))
            {
                foreach (var item in resourceTree.GetAllChildrenRelations(resource.Id))
                {
                    relatedResources.Add(
                        new ProjectResource
                        {
                            Id = item.RelatedResourceId,
                            MainResourceIds = [resource.Id],
                            ResourceGroupId = item.RelatedResource.ResourceGroupId,
                            BudgetId = resource.BudgetId,
                            CalculatedQuantity = resource.CalculatedQuantity * item.Quantity,
                            CorrectedQuantity = resource.CorrectedQuantity * item.Quantity,
                            Name = item.RelatedResource.NativeName,
                            UnitName = item.RelatedResource.UnitName,
                            PriceRequest = item.RelatedResource.PriceRequest,
                            MarkupPercent = item.RelatedResource.MarkupPercent,
                            UnitCost = item.RelatedResource.UnitCost,
                            IsCalculated = item.RelatedResource.IsCalculated,
                        });
                }
            }

            // Related entries are kept apart from the query results and are not merged into them.
            return new GetProjectResourcesResult(predefinedResources, relatedResources);
        }
    }
}
