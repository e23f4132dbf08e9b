/*
 * Handles ExportToVismaArgs messages by exporting one outgoing invoice to Visma for the configured
 * job whose database matches the message. The handler resolves each job's connection string to a
 * database identity and compares it with message.DatabaseId. On a match it takes a named SQL
 * Server distributed lock in that database, builds the application and Visma DbContext factories
 * from the job, and runs ExportToVisma. While the lock is held, no other holder of the same lock
 * name in that database can export.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Rebus.Handlers;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Messaging.EventTopics;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Extensions;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Visma;

namespace Misazo.MeldeVan.Svc.Messaging;

public class ExportToVismaHandler : IHandleMessages<ExportToVismaArgs>
{
    private readonly IVismaCronJobRepository _jobRepository;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IDatabaseIdentifier _databaseIdentifier;
    private readonly ISqlServerDistributedLockFactory _distributedLockFactory;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly ILogger _logger;

    public ExportToVismaHandler(IVismaCronJobRepository jobRepository,
        ILoggerFactory loggerFactory, IDatabaseIdentifier databaseIdentifier,
        ISqlServerDistributedLockFactory distributedLockFactory,
        IDatabaseFacade databaseFacade)
    {
        _jobRepository = jobRepository;
        _loggerFactory = loggerFactory;
        _databaseIdentifier = databaseIdentifier;
        _distributedLockFactory = distributedLockFactory;
        _databaseFacade = databaseFacade;
        // The logger category is the bare class name, not the full type name.
        _logger = _loggerFactory.CreateLogger(nameof(ExportToVismaHandler));
    }

    /// <summary>
    /// Only the job whose database identity matches the message handles it; the loop stops after
    /// that job exports. If another holder has the lock or the export fails, the handler throws, so
    /// the message goes to the error queue instead of being consumed.
    /// </summary>
    public async Task Handle(ExportToVismaArgs message)
    {
        var jobs = _jobRepository.All();
        foreach (var job in jobs)
        {
            // Records whether this job was the target, so the catch below rethrows only for it.
            // Errors on non-matching jobs, such as an unreachable database while its identity is
            // resolved, are logged, and the loop moves on.
            var matched = false;
            try
            {
                var connectionString = job.ConnectionString;
                var databaseId = await _databaseIdentifier.GetIdentityAsync(connectionString).ConfigureAwait(false);
                if (message.DatabaseId != databaseId)
                    continue;
                matched = true;

                const string LOCK_NAME = "visma-export";
                var lockObj = _distributedLockFactory.Create(LOCK_NAME, connectionString);
                // A null handle means the lock was not acquired, and throwing turns that into a
                // failed delivery.
                var lockHandle = await lockObj.TryAcquireAsync().ConfigureAwait(false);
                if (lockHandle is null)
                    throw new InvalidOperationException("Visma export lock is held by another holder");

                await using (lockHandle)
                {
                    var meldeVanDbFactory = job.GetApplicationDbContextFactory(_loggerFactory, _databaseFacade);
                    var vismaDbFactory = job.GetVismaDbContextFactory(_loggerFactory);

                    var exportToVisma = new ExportToVisma(meldeVanDbFactory, vismaDbFactory);
                    await exportToVisma.ExportAsync(message.OutgoingInvoiceId).ConfigureAwait(false);
                }

                // Stops after the matching job exports, so a second job pointing at the same
                // database does not export the invoice again.
                break;
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"Could not export to Visma");
                if (matched)
                    throw;
            }
        }
    }
}
