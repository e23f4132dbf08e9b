/*
 * Tracks a resource group and its bank relation, then saves both in one SaveChangesAsync call,
 * with no transaction and no id assignment.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command
{
    public record SaveResourceGroup(ResourceGroup Group) : IRequest;

    public class SaveResourceGroupHandler : IRequestHandler<SaveResourceGroup>
    {
        private IApplicationDbContext dbm;

        public SaveResourceGroupHandler(IApplicationDbContext db)
        {
            dbm = db;
        }

        public Task Handle(SaveResourceGroup request, CancellationToken cancel)
        {
            dbm.Track(request.Group);
            dbm.Track<ResourceGroupBankRelation>(request.Group.ResourceGroupBankRelation);
            // The save task is returned unawaited, so the caller awaits it and receives any
            // failure.
            return dbm.SaveChangesAsync(cancel);
        }
    }
}
