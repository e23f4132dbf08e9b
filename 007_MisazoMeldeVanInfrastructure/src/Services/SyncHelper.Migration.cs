/*
 * Copies shared master data and chosen projects from a source SQL server to a target through sync
 * adapters, each bound to one entity type, one source/target pair of context factories and an
 * optional filter, always running source to target. MigrateProjectsAsync resolves cached context
 * factories for both servers, builds or reuses the shared adapter set and one adapter array per
 * project id, then hands over to SynchronizeAsync. That method checks both database versions, runs
 * the shared adapters, then each project's adapters followed by a budget recalculation on the
 * target. Adapters outlive a call and stay tied to the servers they were built for. Dispose
 * releases them and empties the factory cache.
 */
using System.Collections.Concurrent;
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.DbSync;
using Misazo.MeldeVan.EntityFramework;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Migration;

namespace Misazo.MeldeVan.Infrastructure.Services;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

[UsedImplicitly]
public class SyncHelper : ISyncHelper, IDisposable
{
    private IMigrator _migrator;
    private IDatabaseFacade _databaseFacade;
    private ILoggerFactory _loggerFactory;
    /// <summary>
    /// Null until the first call with at least one project id, and reset to null when a call uses a
    /// different server pair. Whenever project adapters exist this is non-null, because it is
    /// assigned before any project entry is added.
    /// </summary>
    private ISyncAdapter[]? _globalAdapters;
    /// <summary>
    /// The factory pair the current adapters were built with. It is compared by reference against
    /// the factories of the next call to decide whether the adapters must be rebuilt.
    /// </summary>
    private IDbContextFactory? _adapterSourceContextFactory;
    private IDbContextFactory? _adapterTargetContextFactory;
    /// <summary>
    /// Grows across calls with the same servers. Every entry is synchronized on every call, not
    /// only the ids passed in that call.
    /// </summary>
    private readonly Dictionary<Guid, ISyncAdapter[]> _projectAdapters;
    /// <summary>
    /// Keyed by the server info object, so lookups depend on that type's equality. A repeated
    /// server yields the same factory instance, which is what the reference checks in
    /// MigrateProjectsAsync rely on.
    /// </summary>
    private readonly ConcurrentDictionary<ISqlServerInfo, IDbContextFactory> _dbContextFactories;

    public SyncHelper(IMigrator migrator, IDatabaseFacade databaseFacade, ILoggerFactory loggerFactory)
    {
        _migrator = migrator;
        _databaseFacade = databaseFacade;
        _loggerFactory = loggerFactory;
        _projectAdapters = new Dictionary<Guid, ISyncAdapter[]>();
        // Adapters are not built here. They are created lazily by the first MigrateProjectsAsync
        // call that has project ids.
        _dbContextFactories = new ConcurrentDictionary<ISqlServerInfo, IDbContextFactory>();
    }

    /// <summary>
    /// Returns Success for null or empty ids, Error&lt;string&gt; when cancellation is seen, the
    /// migrator's result when either database needs migration, and Error&lt;Exception&gt; when an
    /// adapter or budget step throws.
    /// </summary>
    public async Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateProjectsAsync(
        ISqlServerInfo sourceServer,
        ISqlServerInfo targetServer,
        Guid[] projectIds,
        CancellationToken cancelToken = default)
    {
        // Returns before touching either server, so projects collected in earlier calls are not
        // synchronized either.
        if (projectIds == null || projectIds.Length == 0) return new Success();

        // Both factories come from the cache, so passing the same server info as before gives back
        // the same instances and keeps existing adapters.
        var sourceContextFactory = GetDbContextFactory(sourceServer);
        var targetContextFactory = GetDbContextFactory(targetServer);

        // Shared master data adapters are bound to the call's source and target factories. When a
        // later call uses different servers, all built adapters are disposed and rebuilt.
        if (_globalAdapters != null &&
            (!ReferenceEquals(sourceContextFactory, _adapterSourceContextFactory) || !ReferenceEquals(targetContextFactory, _adapterTargetContextFactory)))
        {
            // Project adapters are disposed along with the shared ones, since all of them hold the
            // old factories.
            foreach (var adapter in _globalAdapters.Concat(_projectAdapters.SelectMany(c => c.Value)))
                adapter.Dispose();

            _globalAdapters = null;
            // After a server change only the ids of this call are synchronized. Projects from
            // earlier calls are dropped, not rebuilt.
            _projectAdapters.Clear();
        }

        _adapterSourceContextFactory = sourceContextFactory;
        _adapterTargetContextFactory = targetContextFactory;
        // Keeps the existing shared set when the servers are unchanged; builds a new one after a
        // reset or on first use.
        _globalAdapters ??= GetGlobalAdapters(sourceContextFactory, targetContextFactory);

        // Example: a call with {A} and then a call with {B} on the same servers builds B's
        // adapters and synchronizes both A and B.
        foreach (var projectId in projectIds)
        {
            // Adapters are built once per project id and kept while the servers stay the same. A
            // later call with the same id reuses them. Every project collected so far is
            // synchronized on each call, including projects passed in earlier calls.
            if (!_projectAdapters.TryGetValue(projectId, out _))
            {
                // Converted to a list so the invoice and time adapters can be appended to the
                // project-specific set.
                var adapters = GetProjectAdapters(sourceContextFactory, targetContextFactory, projectId).ToList();

                // Adapters run in list order, so time entries and invoice headers follow all other
                // project data, and headers run before their items.
                adapters.Add(GetAdapter<Timework>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId));
                // An incoming invoice belongs to the project when any of its items points at the
                // project id; an invoice split over several projects is picked up by each of them.
                adapters.Add(GetAdapter<IncomingInvoice>(sourceContextFactory, targetContextFactory, c => c.IncomingInvoiceItem.Any(p => p.ProjectId.HasValue && p.ProjectId == projectId)));
                adapters.Add(GetAdapter<IncomingInvoiceItem>(sourceContextFactory, targetContextFactory, c => c.ProjectId.HasValue && c.ProjectId == projectId));

                _projectAdapters.Add(projectId, adapters.ToArray());
            }
        }

        // The server infos are passed on for the database version checks; the adapters already
        // carry their own factories.
        return await SynchronizeAsync(sourceServer, targetServer, cancelToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Fields are not reset, so the adapters disposed here stay referenced by the instance.
    /// </summary>
    public void Dispose()
    {
        if (_globalAdapters != null)
            foreach (var adapter in _globalAdapters)
                adapter.Dispose();

        foreach (var adapter in _projectAdapters.SelectMany(c => c.Value))
            adapter.Dispose();

        // Removes the cached factories so any later lookup builds new ones.
        _dbContextFactories.Clear();
    }

    /// <summary>
    /// Every adapter built here copies in one direction only, from the first factory's database to
    /// the second's.
    /// </summary>
    private static SyncAdapter<TEntity> GetAdapter<TEntity>(IDbContextFactory sourceContextFactory, IDbContextFactory targetContextFactory, System.Linq.Expressions.Expression<Func<TEntity, bool>>? predicate = null)
        where TEntity : class, Domain.Interfaces.IEntity
    {
        return new SyncAdapter<TEntity>(sourceContextFactory, targetContextFactory, SyncDirection.SourceToTarget, predicate);
    }

    /// <summary>
    /// The cache is checked first, so each server info creates its options and factory only once
    /// per cache lifetime.
    /// </summary>
    private IDbContextFactory GetDbContextFactory(ISqlServerInfo server)
    {
        if (_dbContextFactories.TryGetValue(server, out var result))
            return result;

        // Options come from the server info and carry the shared logger factory, so every context
        // created through the factory logs through it.
        var options = server.GetDbContextOptions<Data.DataContext>(_loggerFactory);
        var source = new DbContextFactorySource<Data.DataContext>();
        var contextFactory = DbContextFactory.Create(options, source);

        _dbContextFactories.TryAdd(server, contextFactory);

        return contextFactory;
    }

    /// <summary>
    /// The checks run in a fixed order: cancellation, source version, target version, then the
    /// adapters. A failed version check ends the call with the migration result and no data is
    /// copied.
    /// </summary>
    private async Task<OneOf<Success, Error<string>, Error<Exception>>> SynchronizeAsync(ISqlServerInfo sourceServer, ISqlServerInfo targetServer, CancellationToken cancelToken = default)
    {
        // Checked before any database is contacted, so a cancelled call does no migration and no
        // sync.
        if (cancelToken.IsCancellationRequested)
            return new Error<string>("Cancellation requested");

        // When the source version is not valid, the source is migrated and its result returned.
        // The target is not checked in this call, so a call with both databases outdated migrates
        // only the source, and the next call migrates the target.
        if (!await _databaseFacade.HasValidDbVersionAsync(sourceServer.GetConnectionString()).ConfigureAwait(false))
        {
            var connectionString = sourceServer.GetConnectionString();
            return await _migrator.MigrateAsync(connectionString).ConfigureAwait(false);
        }

        // Only reached once the source version is valid.
        if (!await _databaseFacade.HasValidDbVersionAsync(targetServer.GetConnectionString()).ConfigureAwait(false))
        {
            var connectionString = targetServer.GetConnectionString();
            return await _migrator.MigrateAsync(connectionString).ConfigureAwait(false);
        }

        // Only adapter and budget work is caught here; exceptions from the version checks or the
        // migrator propagate to the caller.
        try
        {
            // The shared adapters run first and without cancellation checks between them, so
            // project data can refer to master rows that are already present on the target.
            foreach (var adapter in _globalAdapters)
                await adapter.SyncAsync().ConfigureAwait(false);

            // Projects run in dictionary order. Each project's budget is recalculated only after
            // all of that project's adapters are done.
            foreach (var (projectId, adapters) in _projectAdapters)
            {
                foreach (var adapter in adapters)
                {
                    // Checked before each project adapter; an early return leaves the adapters
                    // that already ran applied to the target.
                    if (cancelToken.IsCancellationRequested)
                        return new Error<string>("Cancellation requested");

                    await adapter.SyncAsync().ConfigureAwait(false);
                }

                // Runs against the target, which now holds the copied budgets, using a context
                // from the cached target factory.
                await RecalculateBudgetAsync(targetServer, projectId, cancelToken);
            }
        }
        catch (Exception ex)
        {
            return new Error<Exception>(ex);
        }

        return new Success();
    }

    /// <summary>
    /// Reloads the project and its budgets from the target and runs each budget through the budget
    /// calculator, then saves in one SaveChangesAsync.
    /// </summary>
    private async Task RecalculateBudgetAsync(ISqlServerInfo targetServer, Guid projectId, CancellationToken cancelToken = default)
    {
        var contextFactory = GetDbContextFactory(targetServer);
        // The context is disposed when the method ends, after the save.
        await using var db = (Data.DataContext)await contextFactory.CreateDbContextAsync(cancelToken).ConfigureAwait(false);

        // SingleAsync throws when the project is missing on the target or matches more than once.
        // SynchronizeAsync catches that and returns Error<Exception>.
        var project      = await db.Project.SingleAsync(p => p.Id == projectId, cancelToken).ConfigureAwait(false);
        // Calculations are loaded with the budgets so the calculator can work on them without
        // further queries.
        var dataBudgets  = await db.Budget.Where(p => p.ProjectId == projectId).Include(p => p.Calculation).ToListAsync(cancelToken).ConfigureAwait(false);
        var calculator   = new Domain.Services.BudgetCalculator(project);

        // Each budget is passed to the calculator in load order.
        foreach (var budget in dataBudgets)
            calculator.QuantityModified(budget);

        db.TrackGraph(dataBudgets);

        await db.SaveChangesAsync(cancelToken).ConfigureAwait(false);
    }

    /// <summary>
    /// The shared adapters are built once per server pair and run before every project. Resources
    /// and resource relations are limited to those without a project id; the project-bound ones are
    /// copied by each project's own adapters.
    /// </summary>
    private ISyncAdapter[] GetGlobalAdapters(IDbContextFactory sourceContextFactory, IDbContextFactory targetContextFactory)
    {
        return
        [
            GetAdapter<Company>(sourceContextFactory, targetContextFactory),
            GetAdapter<CostGroup>(sourceContextFactory, targetContextFactory),
            GetAdapter<CalculationGroup>(sourceContextFactory, targetContextFactory),
            GetAdapter<FeeCode>(sourceContextFactory, targetContextFactory),
            GetAdapter<Risk>(sourceContextFactory, targetContextFactory),
            GetAdapter<CustomerCategory>(sourceContextFactory, targetContextFactory),
            GetAdapter<CustomerSpeciality>(sourceContextFactory, targetContextFactory),
            GetAdapter<ResourceGroup>(sourceContextFactory, targetContextFactory),
            GetAdapter<Customer>(sourceContextFactory, targetContextFactory),
            GetAdapter<CustomerContactPerson>(sourceContextFactory, targetContextFactory),
            GetAdapter<CustomerContactsBySpeciality>(sourceContextFactory, targetContextFactory),
            GetAdapter<Resource>(sourceContextFactory, targetContextFactory, c => c.ProjectId == null!),
            GetAdapter<ResourceResourceRelation>(sourceContextFactory, targetContextFactory, c => c.RelatedResource.ProjectId == null! && c.Resource.ProjectId == null!),
            GetAdapter<ResourceBank>(sourceContextFactory, targetContextFactory),
            GetAdapter<ResourceGroupBankRelation>(sourceContextFactory, targetContextFactory),
            GetAdapter<ResourcePackage>(sourceContextFactory, targetContextFactory),
            GetAdapter<ResourcePackageRelation>(sourceContextFactory, targetContextFactory),
            GetAdapter<Machine>(sourceContextFactory, targetContextFactory),
            GetAdapter<Worker>(sourceContextFactory, targetContextFactory),
            GetAdapter<User>(sourceContextFactory, targetContextFactory),
            GetAdapter<Role>(sourceContextFactory, targetContextFactory),
            GetAdapter<UserRole>(sourceContextFactory, targetContextFactory),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory),
            GetAdapter<ResourceSpreadsheetMapping>(sourceContextFactory, targetContextFactory),
            GetAdapter<ContractStandard>(sourceContextFactory, targetContextFactory),
            GetAdapter<ReportLayout>(sourceContextFactory, targetContextFactory)
        ];
    }

    /// <summary>
    /// Builds the adapters for one project id. Texts and documents have no project key of their
    /// own, so they appear several times, each time filtered through a different owning entity that
    /// does have one. In each such pair the text or document adapter comes before the adapter of
    /// its owner.
    /// </summary>
    private ISyncAdapter[] GetProjectAdapters(IDbContextFactory sourceContextFactory, IDbContextFactory targetContextFactory, Guid projectId)
    {
        return
        [
            GetAdapter<Project>(sourceContextFactory, targetContextFactory, c => c.Id.Equals(projectId)),
            GetAdapter<Logbook>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<AccompanyLetter>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<AdditionGroup>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.AccompanyLetterDocument.Any(e => e.AccompanyLetter.ProjectId == projectId)),
            GetAdapter<AccompanyLetterDocument>(sourceContextFactory, targetContextFactory, c => c.AccompanyLetter.ProjectId == projectId),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.AdditionNsCompensationConsequenceText.Any(e => e.Addition.Any(q => q.ProjectId.Equals(projectId)))),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.AdditionNsProgressConsequenceText.Any(e => e.Addition.Any(q => q.ProjectId.Equals(projectId)))),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.AdditionNsReasonText.Any(e => e.Addition.Any(q => q.ProjectId.Equals(projectId)))),            
            GetAdapter<AdditionNs>(sourceContextFactory, targetContextFactory, c => c.Addition.Any(e => e.ProjectId.Equals(projectId))),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.AdditionRegularConsequenceText.Any(e => e.Addition.Any(q => q.ProjectId.Equals(projectId)))),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.AdditionRegularReasonText.Any(e => e.Addition.Any(q => q.ProjectId.Equals(projectId)))),
            GetAdapter<AdditionRegular>(sourceContextFactory, targetContextFactory, c => c.Addition.Any(e => e.ProjectId.Equals(projectId))),
            GetAdapter<AdditionSimple>(sourceContextFactory, targetContextFactory, c => c.Addition.Any(e => e.ProjectId.Equals(projectId))),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.Addition.Any(e => e.ProjectId.Equals(projectId))),
            GetAdapter<Addition>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId) && c.ParentId == null!),
            GetAdapter<Addition>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId) && c.ParentId != null!),
            GetAdapter<Revision>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<PostnrChapter>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<PostNrSchema>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<ProjectTender>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<UserProject>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<Resource>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<ResourceResourceRelation>(sourceContextFactory, targetContextFactory, c => c.RelatedResource.ProjectId == projectId && c.Resource.ProjectId == projectId),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.BudgetDescriptionText.Any(e => e.ProjectId == projectId)),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.BudgetExternalNoteText.Any(e => e.ProjectId == projectId)),
            GetAdapter<Budget>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<OutgoingInvoice>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<BudgetDescription>(sourceContextFactory, targetContextFactory, c => c.Budget.ProjectId == projectId),
            GetAdapter<BudgetXml>(sourceContextFactory, targetContextFactory, c => c.Budget.ProjectId == projectId),
            GetAdapter<Calculation>(sourceContextFactory, targetContextFactory, c => c.Budget.ProjectId == projectId),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.MeasurementItem.Any(e => e.Budget.ProjectId == projectId)),
            GetAdapter<MeasurementObject>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<MeasurementItem>(sourceContextFactory, targetContextFactory, c => c.Budget.ProjectId == projectId),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.MeasurementItemDocument.Any(e => e.MeasurementItem.Budget.ProjectId == projectId)),
            GetAdapter<MeasurementItemDocument>(sourceContextFactory, targetContextFactory, c => c.MeasurementItem.Budget.ProjectId == projectId),
            GetAdapter<Picture>(sourceContextFactory, targetContextFactory, c => c.MeasurementItemPicture.Any(e => e.MeasurementItem.Budget.ProjectId == projectId)),
            GetAdapter<MeasurementItemPicture>(sourceContextFactory, targetContextFactory, c => c.MeasurementItem.Budget.ProjectId == projectId),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.Tender.Any(e => e.ProjectId.Equals(projectId))),
            GetAdapter<Tender>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<Text>(sourceContextFactory, targetContextFactory, c => c.TenderBudget.Any(e => e.Tender.ProjectId.Equals(projectId))),
            GetAdapter<TenderBudget>(sourceContextFactory, targetContextFactory, c => c.Tender.ProjectId == projectId),
            GetAdapter<Subcontractor>(sourceContextFactory, targetContextFactory, c => c.Tender.ProjectId.Equals(projectId)),
            GetAdapter<OfferRevision>(sourceContextFactory, targetContextFactory, c => c.Subcontractor.Tender.ProjectId.Equals(projectId)),
            GetAdapter<Offer>(sourceContextFactory, targetContextFactory, c => c.Subcontractor.Tender.ProjectId.Equals(projectId)),
            GetAdapter<TenderCalculationRelation>(sourceContextFactory, targetContextFactory, c => c.Tender.ProjectId.Equals(projectId)),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.TenderDocument.Any(e => e.Tender.ProjectId == projectId)),
            GetAdapter<TenderDocument>(sourceContextFactory, targetContextFactory, c => c.Tender.ProjectId == projectId),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.SubcontractorDocument.Any(e => e.Subcontractor.Tender.ProjectId == projectId)),
            GetAdapter<SubcontractorDocument>(sourceContextFactory, targetContextFactory, c => c.Subcontractor.Tender.ProjectId == projectId),
            GetAdapter<OutgoingInvoiceItem>(sourceContextFactory, targetContextFactory, c => c.OutgoingInvoice.ProjectId == projectId),
            GetAdapter<OutgoingInvoiceSubItem>(sourceContextFactory, targetContextFactory, c => c.OutgoingInvoiceItem.OutgoingInvoice.ProjectId == projectId),
            GetAdapter<ProductionPlan>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<ProductionPlanItem>(sourceContextFactory, targetContextFactory, c => c.ProductionPlan.ProjectId.Equals(projectId)),
            GetAdapter<ProjectRecentOpen>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<ReportText>(sourceContextFactory, targetContextFactory, c => c.ProjectId.Equals(projectId)),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.ProjectDocument.Any(e => e.ProjectId == projectId)),
            GetAdapter<ProjectDocument>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
            GetAdapter<Document>(sourceContextFactory, targetContextFactory, c => c.AdditionDocument.Any(e => e.Addition.ProjectId == projectId)),
            GetAdapter<AdditionDocument>(sourceContextFactory, targetContextFactory, c => c.Addition.ProjectId == projectId),
            GetAdapter<InvoicingPlan>(sourceContextFactory, targetContextFactory, c => c.ProjectId == projectId),
        ];
    }
}
