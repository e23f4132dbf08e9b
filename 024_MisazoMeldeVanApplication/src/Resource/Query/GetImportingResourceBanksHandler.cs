/*
 * Loads every resource bank with only its active resource groups and, in each group, only its
 * active resources that have no project. It returns the banks with those filtered children
 * attached. The query projects into anonymous objects so the filters run in the database. The loop
 * afterwards copies the filtered results back onto the entities' navigation collections.
 */
namespace Misazo.MeldeVan.Application.Resource.Query;

using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Domain.Entities;

public class GetImportingResourceBanksHandler : IRequestHandler<GetImportingResourceBanks, List<ResourceBank>>
{
    private readonly IApplicationDbContext db;

    public GetImportingResourceBanksHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<ResourceBank>> Handle(GetImportingResourceBanks request, CancellationToken cancel)
    {
        var resourceBanks = await db.ResourceBank
            .Select(c => new
            {
                ResourceBank = c,
                ResourceGroups = c.ResourceGroupBankRelation.Where(e => e.ResourceGroup.IsActive)
                    .Select(e => new
                    {
                        ResourceGroup = e.ResourceGroup,
                        Resources = e.ResourceGroup.Resource.Where(p => p.IsActive && p.ProjectId == null)
                    })
                    .ToList()
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        foreach(var item in resourceBanks)
        {
            item.ResourceGroups.ForEach(c =>
            {
                c.ResourceGroup.Resource.AddRange(c.Resources);
            });

            // Builds new relation objects from each projected group, linking group and bank by
            // reference and by Id.
            var croups = item.ResourceGroups.Select(c => new ResourceGroupBankRelation
            {
                ResourceBank = item.ResourceBank,
                ResourceBankId = item.ResourceBank.Id,
                ResourceGroup = c.ResourceGroup,
                ResourceGroupId = c.ResourceGroup.Id
            });

            item.ResourceBank.ResourceGroupBankRelation.AddRange(croups);
        }

        return resourceBanks.Select(c => c.ResourceBank).ToList();
    }
}
