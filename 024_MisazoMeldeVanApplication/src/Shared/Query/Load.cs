/*
 * Loads the requested navigation properties of an entity on demand. The request names them with
 * lambda expressions. The handler attaches the entity as Unchanged and loads each navigation that
 * is still empty and not marked loaded, either asynchronously or with a synchronous Load run on
 * the thread pool.
 */
namespace Misazo.MeldeVan.Application.Shared.Query;

using Misazo.MeldeVan.Abstractions.Data;
using MediatR;

using System.Collections;
using System.Linq.Expressions;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

public class Load<TEntity> : IRequest where TEntity : class
{
	public Load(TEntity entity, params Expression<Func<TEntity, object>>[] properties) : this(entity, false, properties)
	{ }

	public Load(TEntity entity, bool loadSynchronously, params Expression<Func<TEntity, object>>[] properties)
	{
		Entity = entity;
		Properties = properties;
		LoadSynchronously = loadSynchronously;
	}
	public TEntity Entity { get; }
	public Expression<Func<TEntity, object>>[] Properties { get; }
	public bool LoadSynchronously { get; }
}

public class LoadHandler<TEntity> : IRequestHandler<Load<TEntity>> where TEntity : class
{
	private IApplicationDbContext db;

	public LoadHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public async Task Handle(Load<TEntity> request, CancellationToken cancellationToken)
	{
		var entry = db.Entry(request.Entity);
		// Setting Unchanged attaches a detached entity so its navigations can be loaded; on an
		// entry already marked Modified it also resets that state.
		entry.State = EntityState.Unchanged;
		foreach (var property in request.Properties)
		{
			// GetPropertyAccess expects a simple member access such as x => x.Items, and the
			// member name selects the navigation.
			var navigation = entry.Navigation(property.GetPropertyAccess().Name);
			// Navigations that hold a reference or a non-empty collection, or are marked loaded,
			// are skipped; an empty collection not yet marked loaded is queried.
			if (navigation.CurrentValue is null or ICollection { Count: 0 } && !navigation.IsLoaded)
			{
				if (request.LoadSynchronously)
				{
					// Task.Run moves the blocking Load call off the caller's thread while the
					// handler still awaits it.
					await Task.Run(() => navigation.Load(), cancellationToken).ConfigureAwait(false);
				}
				else
				{
					await navigation.LoadAsync(cancellationToken).ConfigureAwait(false);
				}
			}
		}
	}
}
