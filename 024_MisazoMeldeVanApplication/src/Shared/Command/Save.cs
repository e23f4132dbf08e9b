/*
 * Saves one or more change-tracked entities through a MediatR command. The request collects the
 * entities and a flag, and the handler attaches either just those objects or their whole graph to
 * the context before saving.
 */
namespace Misazo.MeldeVan.Application.Shared.Command;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Interfaces;
using MediatR;

public class Save : IRequest<int>
{
	public List<IObjectWithChangeTracker> Entities { get; } = [];
	/// <summary>
	/// When true, the handler uses db.TrackGraph instead of db.Track.
	/// </summary>
	public bool TrackGraph { get; }

	public Save(IObjectWithChangeTracker entity, bool trackGraph = false)
	{
		Entities.Add(entity);
		TrackGraph = trackGraph;
	}

	public Save(IEnumerable<IObjectWithChangeTracker> entities, bool trackGraph = false)
	{
		Entities.AddRange(entities);
		this.TrackGraph = trackGraph;
	}
}

public class SaveHandler : IRequestHandler<Save, int>
{
	private IApplicationDbContext db;

	public SaveHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public Task<int> Handle(Save request, CancellationToken cancellationToken)
	{
		// An empty list returns 0 without calling Track or SaveChangesAsync.
		if (!request.Entities.Any())
			return Task.FromResult(0);

		if (request.TrackGraph)
		{
			// Both branches pass the whole list at once, so tracking completes before the single
			// save below.
			db.TrackGraph(request.Entities);
		}
		else
		{
			db.Track(request.Entities);
		}

		return db.SaveChangesAsync(cancellationToken);
	}
}
