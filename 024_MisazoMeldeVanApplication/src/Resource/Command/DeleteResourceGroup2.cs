/*
 * Handles a request to soft-delete a resource group, and returns false if the group is predefined
 * or any resource in the database still points at it. Otherwise it returns true. The group and its
 * bank relations are soft-deleted only when no entry in the customer list's BindingList refers to
 * the group, so true can come back with nothing deleted.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record DeleteResourceGroup2(Guid ResourceGroupId) : IRequest<bool>
{
}

public class DeleteResourceGroup2Handler : IRequestHandler<DeleteResourceGroup2, bool>
{
	private readonly IApplicationDbContext _db;
	private readonly ICustomerList _customerList;

	public DeleteResourceGroup2Handler(IApplicationDbContext db, ICustomerList customerList)
	{
		_db = db;
		_customerList = customerList;
	}

	public async Task<bool> Handle(DeleteResourceGroup2 request, CancellationToken cancel)
	{
		// The predefined check comes first, so predefined ids never cause a database query.
		if (!ResourceGroup.IsPredefined(request.ResourceGroupId) &&
		    !await _db.Resource.AnyAsync(p => p.ResourceGroupId == request.ResourceGroupId, cancel).ConfigureAwait(false))
		{
			if (_customerList.BindingList.All(p => p.ResourceGroupId != request.ResourceGroupId))
			{
				await _db.ExecuteInTransactionAsync(async () =>
				{
					// Bank relations are soft-deleted before the group itself, and both calls run
					// inside the same ExecuteInTransactionAsync callback.
					await _db.SoftDeleteAsync<ResourceGroupBankRelation>(p => p.ResourceGroupId == request.ResourceGroupId, cancel)
						.ConfigureAwait(false);
					await _db.SoftDeleteAsync<ResourceGroup>(request.ResourceGroupId, cancel).ConfigureAwait(false);
				}).ConfigureAwait(false);
			}

			return true;
		}

		return false;
	}
}
