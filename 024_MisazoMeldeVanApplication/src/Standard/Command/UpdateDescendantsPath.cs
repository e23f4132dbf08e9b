/*
 * Rewrites the stored paths of work codes that sit under a moved work code. When PathWithCode
 * differs from the previous path, every other work code in the same standard whose path starts
 * with the old prefix gets that prefix replaced by the new one, and the changes are saved.
 */
namespace Misazo.MeldeVan.Application.Standard.Command;

using MediatR;

using System.Runtime.CompilerServices;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

using Microsoft.EntityFrameworkCore;

public record UpdateDescendantsPath(WorkCode WorkCode, string PreviousPath) : IRequest;

public class UpdateDescendantsPathHandler : IRequestHandler<UpdateDescendantsPath>
{
	private IApplicationDbContext db;

	public UpdateDescendantsPathHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public async Task Handle(UpdateDescendantsPath request, CancellationToken cancel)
	{
		if(request.PreviousPath != request.WorkCode.PathWithCode)
		{
			var workCodes = await db.WorkCode
				.Where(p => p.StandardId == request.WorkCode.StandardId && p.Id != request.WorkCode.Id && p.Path.StartsWith(request.PreviousPath))
				.ToListAsync(cancel)
				.ConfigureAwait(false);

			workCodes.AcceptChanges(false);

			foreach (var child in workCodes)
			{
				// Previous path "A/B", new PathWithCode "A/C" and child path "A/B/D": the slice
				// keeps "/D", so the child becomes "A/C/D".
				child.Path = request.WorkCode.PathWithCode + child.Path[request.PreviousPath.Length..];
			}
			db.Track(workCodes);
			await db.SaveChangesAsync(cancel).ConfigureAwait(false);
		}
	}
}
