/*
 * Tracks each row's Id and Modified time for one entity set, optionally filtered by a predicate,
 * and fetches only rows whose RowVersion is above the highest one seen so far. AcquireChangesAsync
 * fills the store and raises that mark. EvaluateChanges then checks an outside Id/Modified list
 * against whatever the store holds at that point.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.EntityFramework;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.DbSync
{
  /// <summary>
  /// The snapshot of a specific entity set
  /// </summary>
  public class DataSnapshot<TEntity> : IDisposable where TEntity : class, IEntity
  {
    /// <summary>
    /// Constructor of <see cref="DataSnapshot{TEntity}"/>
    /// </summary>
    public DataSnapshot(IDbContextFactory contextFactory, Expression<Func<TEntity, bool>> predicate = null)
    {
      _contextFactory = contextFactory;
      _maxRowVersion = new byte[8];
      _store = new Dictionary<Guid, DateTime>();
      _predicate = predicate ?? PredicateBuilder.True<TEntity>();
    }

    /// <summary>
    /// Creates a snapshot
    /// </summary>
    /// <returns>The changed items</returns>
    public async Task<ReadOnlyDictionary<Guid, DateTime>> AcquireChangesAsync()
    {
      var changedItems = new Dictionary<Guid, DateTime>();

      var context = await _contextFactory.CreateDbContextAsync().ConfigureAwait(false);
      await using var contextDisposal = context.ConfigureAwait(false);
      // After the first call, only rows with a greater RowVersion are requested, so each call
      // returns just the rows added or changed since the last one.
      var expression = BitConverter.ToInt64(_maxRowVersion) != 0
        ? _predicate.And(c => StructuralComparisons.StructuralComparer.Compare(c.RowVersion, _maxRowVersion) > 0)
        : _predicate;
      var response = await context.Set<TEntity>().Where(expression)
        .OrderBy(c => c.Created)
        .Select(c => new { c.Id, c.Modified, c.RowVersion }).ToListAsync().ConfigureAwait(false);

      foreach (var e in response)
      {
        // _store keeps every Id seen across all calls, while changedItems holds only this call's
        // rows.
        _store[e.Id] = e.Modified;
        changedItems[e.Id] = e.Modified;
        // Results are ordered by Created, not by version, so the largest RowVersion is found by
        // comparing every row's bytes.
        if (StructuralComparisons.StructuralComparer.Compare(e.RowVersion, _maxRowVersion) > 0)
        {
          _maxRowVersion = e.RowVersion;
        }
      }

      return new ReadOnlyDictionary<Guid, DateTime>(changedItems);
    }

    /// <summary>
    /// Method to evaluate the changes
    /// </summary>
    /// <param name="source">The source to be compared with</param>
    /// <returns>The actual changes</returns>
    public Guid[] EvaluateChanges(IEnumerable<KeyValuePair<Guid, DateTime>> source)
    {
      // An Id is returned when the store lacks it or holds an older Modified; for example, store
      // {A: 10:00} and source {A: 10:05, B: 09:00} yields A and B.
      return source.Where(s => !_store.TryGetValue(s.Key, out var entry) || entry < s.Value).Select(s => s.Key)
        .ToArray();
    }

    /// <summary>
    /// <see cref="IDisposable.Dispose"/>
    /// </summary>
    public void Dispose()
    {
      // Only the store is cleared, so _maxRowVersion still limits later queries.
      _store.Clear();
    }

    private readonly Dictionary<Guid, DateTime> _store;

    private byte[] _maxRowVersion;

    private readonly Expression<Func<TEntity, bool>> _predicate;

    private readonly IDbContextFactory _contextFactory;
  }
}
