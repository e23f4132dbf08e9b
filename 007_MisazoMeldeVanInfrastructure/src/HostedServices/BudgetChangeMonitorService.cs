/*
 * Polls the database every ten seconds for budget changes made by other users in the projects the
 * open-project tracker reports. It publishes a BudgetChangedEventArgs for each project whose
 * highest row version has grown since the previous poll. ExecuteAsync drives the loop.
 * GetBudgetChangesAsync reads the highest row version per project, ConvertRowVersionToLong turns
 * it into a comparable number, and _budgetChanges keeps the last version seen per project between
 * ticks. Polling pauses while IsIdle reports twenty minutes or more without user activity.
 */
using System.Collections.Concurrent;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Shared.Utilities;
namespace Misazo.MeldeVan.Infrastructure.HostedServices;

public class BudgetChangeMonitorService : BackgroundService
{
    private readonly IOpenProjectTracker _openProjectTracker;
    private readonly IApplicationDbContextFactory _dbContextFactory;
    private readonly IUser _user;
    private readonly ILogger _logger;
    private readonly IEventAggregator _events;
    /// <summary>
    /// Last seen row version per project ID. Entries are only added or overwritten, so a project
    /// that leaves the open list keeps its old value and is compared against it if it comes back.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, ulong> _budgetChanges;

    public BudgetChangeMonitorService(
        IOpenProjectTracker openProjectTracker,
        IApplicationDbContextFactory dbContextFactory,
        IUser user,
        ILogger logger,
        IEventAggregator events)
    {
        _openProjectTracker = openProjectTracker;
        _dbContextFactory = dbContextFactory;
        _user = user;
        _logger = logger;
        _events = events;
        _budgetChanges = new();
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            // Give the app a moment to settle before the first poll. Must not block stopping.
            await Task.Delay(TimeSpan.FromSeconds(10), stoppingToken).ConfigureAwait(false);

            using var timer = new PeriodicTimer(TimeSpan.FromSeconds(10));
            while (await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false))
            {
                // A skipped tick leaves _budgetChanges untouched, so changes made during idle time
                // are reported on the first active tick after it, as one event per project.
                if (IsIdle(TimeSpan.FromMinutes(20)))
                {
                    continue;
                }

                try
                {
                    var openProjects = _openProjectTracker.GetOpenBudgets();

                    if (openProjects.Count == 0)
                    {
                        continue;
                    }

                    // If stopping cancels this query, the per-tick handler below catches it and
                    // logs a warning. The loop then ends when WaitForNextTickAsync sees the
                    // cancelled token.
                    var changes = await GetBudgetChangesAsync(openProjects, _user.Id, stoppingToken).ConfigureAwait(false);

                    foreach (var (id, version) in changes)
                    {
                        // The first version read for a project only sets a baseline, because an
                        // event needs an earlier recorded value that is strictly lower. For
                        // example, a stored 5 followed by a read of 7 publishes, while reading 5
                        // again or a first read of 7 does not.
                        if (_budgetChanges.TryGetValue(id, out var oldVersion) && oldVersion < version)
                        {
                            _events.Publish(new BudgetChangedEventArgs(id));
                        }

                        _budgetChanges[id] = version;
                    }
                }
                catch (Exception e)
                {
                    // Don't let one bad tick kill the loop.
                    _logger.LogWarning(e, "BudgetChangeMonitorService tick failed; will retry.");
                }
            }
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
        {
            _logger.LogDebug("Execution cancelled");
        }
    }

    /// <summary>
    /// Opens its own context on each call. For each requested project with at least one budget row
    /// not created by userId, it returns the highest RowVersion as a ulong. Projects with no such
    /// rows are absent from the dictionary and so produce no event.
    /// </summary>
    private async Task<Dictionary<Guid, ulong>> GetBudgetChangesAsync(List<Guid> projectIds, Guid userId,
        CancellationToken ct)
    {
        await using var context = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        
        var result = await context.Budget
            .Where(c => projectIds.Contains(c.Project.Id) && c.CreatedByUserId != userId)
            .GroupBy(c => c.Project.Id)
            .Select(g => new
            {
                ProjectId = g.Key,
                MaxVersion = g.OrderByDescending(q => q.RowVersion).First().RowVersion
            })
            .ToListAsync(ct).ConfigureAwait(false);

        return result.ToDictionary(c => c.ProjectId, c => ConvertRowVersionToLong(c.MaxVersion));
    }
    

    /// <summary>
    /// Compares the milliseconds reported by UserActivity.GetIdleTime with idleTime. Any failure
    /// counts as not idle, so polling goes on.
    /// </summary>
    private static bool IsIdle(TimeSpan idleTime)
    {
        try
        {
            return TimeSpan.FromMilliseconds(UserActivity.GetIdleTime()) >= idleTime;
        }
        catch (Exception)
        {
            // Idle detection failing should never stop the monitor loop.
            return false;
        }
    }
    /// <summary>
    /// Reads an 8-byte row version as a big-endian unsigned number, so that byte order matches
    /// numeric order; bytes 00 00 00 00 00 00 01 02 give 258. Null input or any other length
    /// throws.
    /// </summary>
    public static ulong ConvertRowVersionToLong(byte[] rowVersion)
    {
        ArgumentNullException.ThrowIfNull(rowVersion);

        if (rowVersion.Length != 8)
            throw new ArgumentException("RowVersion must be exactly 8 bytes.", nameof(rowVersion));

        // BitConverter reads in machine byte order, so on little-endian machines the bytes are
        // reversed first to keep the result big-endian.
        if (BitConverter.IsLittleEndian)
            rowVersion = rowVersion.Reverse().ToArray();

        return BitConverter.ToUInt64(rowVersion, 0);
    }
}
