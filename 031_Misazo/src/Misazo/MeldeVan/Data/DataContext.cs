/*
 * An Entity Framework Core context that takes each entity's state from the entity's own change
 * tracker rather than from EF's automatic detection. It also runs work in retrying transactions
 * and exposes a read-only query root for each mapped entity type. The constructor switches off
 * automatic change detection, cascade and orphan deletes, and lazy loading. Callers must therefore
 * mark state through Track or TrackGraph, or call DetectChanges, before saving. The
 * ExecuteInTransaction variants join a transaction that is already open, or otherwise open one
 * through the execution strategy and accept all changes after it commits. WithConnection builds a
 * separate context bound to a given connection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Storage;
using System.Data.Common;
using System.Transactions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.EntityFramework;
using Misazo.MeldeVan.EntityFramework.Extensions;

namespace Misazo.MeldeVan.Data
{
    public partial class DataContext : DbContext, IApplicationDbContext
    {
        public DataContext(DbContextOptions options)
            : base(options)
        {
            // With both timings set to Never, the change tracker does not mark dependents or
            // orphaned children as Deleted on its own, so each removal must be stated explicitly
            // through Track.
            ChangeTracker.CascadeDeleteTiming = Microsoft.EntityFrameworkCore.ChangeTracking.CascadeTiming.Never;
            ChangeTracker.DeleteOrphansTiming = Microsoft.EntityFrameworkCore.ChangeTracking.CascadeTiming.Never;
            // SaveChanges will not notice property edits on tracked entities unless DetectChanges
            // is called or the state is set through Track.
            ChangeTracker.AutoDetectChangesEnabled = false;
            ChangeTracker.LazyLoadingEnabled = false;
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // The three shared interceptors are added to every context configured here, in this
            // order, on top of whatever options came in through the constructor.
            optionsBuilder.AddInterceptors(DbContextInterceptors.AcceptChangesInterceptor);
            optionsBuilder.AddInterceptors(DbContextInterceptors.SaveChangesInterceptor);
            optionsBuilder.AddInterceptors(DbContextInterceptors.QueryExpressionInterceptor);
        }

        public virtual void Track<TEntity>(TEntity entity)
            where TEntity : class, IObjectWithChangeTracker
        {
            // The flags are tested in the order Added, Modified, Deleted, so if an entity reports
            // more than one, the first match wins. Setting State attaches only this entity and
            // does not walk its navigations.
            if (entity.IsAdded())
            {
                Entry(entity).State = EntityState.Added;
            }
            else if (entity.IsModified())
            {
                var entry = Entry(entity);
                // Attached as unchanged, then only the changed names are flagged, so the update
                // writes just those columns; names with no mapped property are skipped so
                // FindProperty misses do not throw.
                entry.State = EntityState.Unchanged;

                // A name listed twice just sets IsModified again. An empty list leaves the entry
                // Unchanged, so no UPDATE is issued for it.
                foreach (var propName in entity.ChangeTracker.ChangedProperties)
                {
                    if (entry.Metadata.FindProperty(propName) is not null)
                    {
                        entry.Property(propName).IsModified = true;
                    }
                }
            }
            else if (entity.IsDeleted())
            {
                Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                // Entities with no pending change are attached as Unchanged, so they can serve as
                // relationship targets without being written.
                Entry(entity).State = EntityState.Unchanged;
            }
        }

        public virtual void Track<TEntity>(IEnumerable<TEntity> entities)
            where TEntity : class, IObjectWithChangeTracker
        {
            // Each entity is handled independently and the sequence is enumerated once. An entity
            // that appears twice has its state set twice, with the same result.
            foreach (var entity in entities)
            {
                Track(entity);
            }
        }

        public virtual void TrackGraph<TEntity>(TEntity entity)
            where TEntity : class, IObjectWithChangeTracker
        {
            // EF walks every entity reachable through navigations from the root, and calls the
            // callback for each one it is not already tracking. A node whose callback sets no
            // state stays detached, and EF does not walk on from it.
            ChangeTracker.TrackGraph(entity, node =>
            {
                // Nodes that do not implement IObjectWithChangeTracker are left untracked.
                if (node.Entry.Entity is IObjectWithChangeTracker o)
                {
                    // Every walked type must have a property named Id, because
                    // EntityEntry.Property throws for an unknown name.
                    var keyValue = node.Entry.Property("Id").CurrentValue;
                    var entityType = node.Entry.Metadata;
                    // A second instance with the same type and Id would cause an identity
                    // conflict, so it is skipped. For example, if two order lines each hold their
                    // own copy of customer Id 7, the first copy is tracked and the second stays
                    // detached. Each node scans all tracked entries, so the cost grows with the
                    // size of the tracker.
                    if (!node.Entry.Context.ChangeTracker.Entries().Any(e => Equals(e.Metadata, entityType) && Equals(e.Property("Id").CurrentValue, keyValue)))
                    {
                        Track(o);
                    }
                }
            });
        }

        public virtual void TrackGraph<TEntity>(IEnumerable<TEntity> entities)
            where TEntity : class, IObjectWithChangeTracker
        {
            // Roots are walked one after another. An entity shared by two roots is tracked during
            // the first walk, and later walks find it already tracked.
            foreach (var entity in entities)
            {
                TrackGraph(entity);
            }
        }

        public void DetectChanges()
        {
            // Because automatic detection is off, this is the only way to have EF compare tracked
            // entities with their snapshots and pick up direct property edits.
            ChangeTracker.DetectChanges();
        }

        public virtual void ExecuteInTransaction(Action operation)
        {
            // When a transaction already exists, the operation runs inline with no retry and no
            // AcceptAllChanges; the owner of the outer transaction decides when it completes.
            if (HasTransaction())
            {
                operation();
            }
            else
            {
                var strategy = Database.CreateExecutionStrategy();
                // The strategy begins a transaction, runs the operation and commits, repeating the
                // whole sequence on transient failures. The verifySucceeded callback returns
                // false, so a commit whose outcome is unknown is treated as failed and retried.
                strategy.ExecuteInTransaction(operation, () => false);
                // This runs only after the strategy has returned, once the commit is done. It
                // turns Added and Modified entries Unchanged and detaches Deleted ones.
                ChangeTracker.AcceptAllChanges();
            }
        }

        public virtual TResult ExecuteInTransaction<TResult>(Func<TResult> operation)
        {
            if (HasTransaction())
            {
                return operation();
            }
            else
            {
                var strategy = Database.CreateExecutionStrategy();
                // The value returned is the one from the attempt that committed.
                var result = strategy.ExecuteInTransaction(operation, () => false);
                ChangeTracker.AcceptAllChanges();
                return result;
            }
        }

        public virtual async Task ExecuteInTransactionAsync(Func<Task> operation)
        {
            if (HasTransaction())
            {
                await operation().ConfigureAwait(false);
            }
            else
            {
                var strategy = Database.CreateExecutionStrategy();
                // Same flow as the synchronous version. The verifySucceeded delegate completes
                // immediately with false.
                await strategy.ExecuteInTransactionAsync(operation, () => Task.FromResult(false))
                    .ConfigureAwait(false);
                ChangeTracker.AcceptAllChanges();
            }
        }

        public virtual async Task<TResult> ExecuteInTransactionAsync<TResult>(Func<Task<TResult>> operation)
        {
            if (HasTransaction())
            {
                return await operation().ConfigureAwait(false);
            }
            else
            {
                var strategy = Database.CreateExecutionStrategy();
                // The state argument is null and both lambdas ignore the state and the
                // cancellation token, so no token reaches the operation.
                var result = await strategy.ExecuteInTransactionAsync<object, TResult>(null, (_, _) => operation(), (_, _) => Task.FromResult(false))
                    .ConfigureAwait(false);
                ChangeTracker.AcceptAllChanges();
                return result;
            }
        }

        private bool HasTransaction()
        {
            // An explicit transaction begun on this context counts first.
            if (Database.CurrentTransaction is { })
            {
                return true;
            }

            // The transaction manager is reached through EF's dependency accessor. If it does not
            // support enlistment, the pattern fails and the method falls through to false.
            if (((IDatabaseFacadeDependenciesAccessor)Database).Dependencies.TransactionManager
                is ITransactionEnlistmentManager manager)
            {
                // An enlisted System.Transactions transaction, or an ambient Transaction.Current
                // such as one from a TransactionScope, also counts. In that case work joins it
                // instead of opening a nested transaction.
                return manager.EnlistedTransaction is not null
                    || manager.CurrentAmbientTransaction is not null;
            }

            return false;
        }

        public virtual IApplicationDbContext WithConnection(DbConnection connection)
        {
            // This context's options are rebuilt for the given connection. The new DataContext
            // comes from DbContextFactorySource and has its own change tracker, so nothing tracked
            // here carries over to it.
            var options = this.GetOptions().WithConnection<DataContext>(connection);
            return new DbContextFactorySource<DataContext>().Factory(options);
        }

        /// <summary>
        /// Values in the interpolated string are sent as database parameters, not spliced into the
        /// SQL text.
        /// </summary>
        public Task<int> ExecuteSqlInterpolatedAsync(FormattableString sql, CancellationToken cancellationToken = default)
            => Database.ExecuteSqlInterpolatedAsync(sql, cancellationToken);

        /// <summary>
        /// The string is sent as written, with nothing added as a parameter.
        /// </summary>
        public Task<int> ExecuteSqlRawAsync(string sql, CancellationToken cancellationToken = default)
            => Database.ExecuteSqlRawAsync(sql, cancellationToken);

        /// <summary>
        /// The parameters fill the {0}, {1} and following placeholders in order.
        /// </summary>
        public Task<int> ExecuteSqlRawAsync(string sql, IEnumerable<object> parameters, CancellationToken cancellationToken = default)
            => Database.ExecuteSqlRawAsync(sql, parameters, cancellationToken);

        /// <summary>
        /// The timeout applies to commands this context issues from now on.
        /// </summary>
        public void SetCommandTimeout(TimeSpan timeout)
            => Database.SetCommandTimeout(timeout);

        public DbConnection GetDbConnection()
            => Database.GetDbConnection();

        /// <summary>
        /// Clear detaches every tracked entry, so later Track calls start from an empty identity
        /// map and cannot hit key conflicts with earlier instances.
        /// </summary>
        public void ClearChangeTracker() => ChangeTracker.Clear();

        /// <summary>
        /// Each property exposes the set only as an IQueryable, so callers can compose queries but
        /// cannot add or remove through it. Writes go through Track and TrackGraph.
        /// </summary>
        public IQueryable<AccompanyLetter> AccompanyLetter => Set<AccompanyLetter>().AsQueryable();
        public IQueryable<AccompanyLetterDocument> AccompanyLetterDocument => Set<AccompanyLetterDocument>().AsQueryable();
        public IQueryable<Addition> Addition => Set<Addition>().AsQueryable();
        public IQueryable<AdditionDocument> AdditionDocument => Set<AdditionDocument>().AsQueryable();
        public IQueryable<AdditionGroup> AdditionGroup => Set<AdditionGroup>().AsQueryable();
        public IQueryable<AdditionNs> AdditionNs => Set<AdditionNs>().AsQueryable();
        public IQueryable<AdditionRegular> AdditionRegular => Set<AdditionRegular>().AsQueryable();
        public IQueryable<AdditionSimple> AdditionSimple => Set<AdditionSimple>().AsQueryable();
        public IQueryable<Budget> Budget => Set<Budget>().AsQueryable();
        public IQueryable<BudgetDescription> BudgetDescription => Set<BudgetDescription>().AsQueryable();
        public IQueryable<BudgetNoteRecipient> BudgetNoteRecipient => Set<BudgetNoteRecipient>().AsQueryable();
        public IQueryable<BudgetSpreadsheetMapping> BudgetSpreadsheetMapping => Set<BudgetSpreadsheetMapping>().AsQueryable();
        public IQueryable<BudgetXml> BudgetXml => Set<BudgetXml>().AsQueryable();
        public IQueryable<Calculation> Calculation => Set<Calculation>().AsQueryable();
        public IQueryable<CalculationGroup> CalculationGroup => Set<CalculationGroup>().AsQueryable();
        public IQueryable<Company> Company => Set<Company>().AsQueryable();
        public IQueryable<ContractStandard> ContractStandard => Set<ContractStandard>().AsQueryable();
        public IQueryable<CostGroup> CostGroup => Set<CostGroup>().AsQueryable();
        public IQueryable<Currency> Currency => Set<Currency>().AsQueryable();
        public IQueryable<Customer> Customer => Set<Customer>().AsQueryable();
        public IQueryable<CustomerCategory> CustomerCategory => Set<CustomerCategory>().AsQueryable();
        public IQueryable<CustomerContactPerson> CustomerContactPerson => Set<CustomerContactPerson>().AsQueryable();
        public IQueryable<CustomerContactsBySpeciality> CustomerContactsBySpeciality => Set<CustomerContactsBySpeciality>().AsQueryable();
        public IQueryable<CustomerSpeciality> CustomerSpeciality => Set<CustomerSpeciality>().AsQueryable();
        public IQueryable<DefaultProjectSettings> DefaultProjectSettings => Set<DefaultProjectSettings>().AsQueryable();
        public IQueryable<DeliveryTerm> DeliveryTerm => Set<DeliveryTerm>().AsQueryable();
        public IQueryable<Document> Document => Set<Document>().AsQueryable();
        public IQueryable<DocumentTemplate> DocumentTemplate => Set<DocumentTemplate>().AsQueryable();
        public IQueryable<FeeCode> FeeCode => Set<FeeCode>().AsQueryable();
        public IQueryable<IncomingInvoice> IncomingInvoice => Set<IncomingInvoice>().AsQueryable();
        public IQueryable<IncomingInvoiceDocument> IncomingInvoiceDocument => Set<IncomingInvoiceDocument>().AsQueryable();
        public IQueryable<IncomingInvoiceItem> IncomingInvoiceItem => Set<IncomingInvoiceItem>().AsQueryable();
        public IQueryable<InvoiceSpreadsheetMapping> InvoiceSpreadsheetMapping => Set<InvoiceSpreadsheetMapping>().AsQueryable();
        public IQueryable<InvoicingPlan> InvoicingPlan => Set<InvoicingPlan>().AsQueryable();
        public IQueryable<LinkedProject> LinkedProject => Set<LinkedProject>().AsQueryable();
        public IQueryable<Logbook> Logbook => Set<Logbook>().AsQueryable();
        public IQueryable<Machine> Machine => Set<Machine>().AsQueryable();
        public IQueryable<MeasurementItem> MeasurementItem => Set<MeasurementItem>().AsQueryable();
        public IQueryable<MeasurementItemDocument> MeasurementItemDocument => Set<MeasurementItemDocument>().AsQueryable();
        public IQueryable<MeasurementItemPicture> MeasurementItemPicture => Set<MeasurementItemPicture>().AsQueryable();
        public IQueryable<MeasurementObject> MeasurementObject => Set<MeasurementObject>().AsQueryable();
        public IQueryable<Offer> Offer => Set<Offer>().AsQueryable();
        public IQueryable<OfferRevision> OfferRevision => Set<OfferRevision>().AsQueryable();
        public IQueryable<OutgoingInvoice> OutgoingInvoice => Set<OutgoingInvoice>().AsQueryable();
        public IQueryable<OutgoingInvoiceDocument> OutgoingInvoiceDocument => Set<OutgoingInvoiceDocument>().AsQueryable();
        public IQueryable<OutgoingInvoiceItem> OutgoingInvoiceItem => Set<OutgoingInvoiceItem>().AsQueryable();
        public IQueryable<OutgoingInvoiceSubItem> OutgoingInvoiceSubItem => Set<OutgoingInvoiceSubItem>().AsQueryable();
        public IQueryable<Picture> Picture => Set<Picture>().AsQueryable();
        public IQueryable<PostNrSchema> PostNrSchema => Set<PostNrSchema>().AsQueryable();
        public IQueryable<PostnrChapter> PostnrChapter => Set<PostnrChapter>().AsQueryable();
        public IQueryable<PriceRequestSettings> PriceRequestSettings => Set<PriceRequestSettings>().AsQueryable();
        public IQueryable<ProductionPlan> ProductionPlan => Set<ProductionPlan>().AsQueryable();
        public IQueryable<ProductionPlanItem> ProductionPlanItem => Set<ProductionPlanItem>().AsQueryable();
        public IQueryable<Project> Project => Set<Project>().AsQueryable();
        public IQueryable<ProjectDocument> ProjectDocument => Set<ProjectDocument>().AsQueryable();
        public IQueryable<ProjectRecentOpen> ProjectRecentOpen => Set<ProjectRecentOpen>().AsQueryable();
        public IQueryable<ProjectSyncInfo> ProjectSyncInfo => Set<ProjectSyncInfo>().AsQueryable();
        public IQueryable<ProjectTender> ProjectTender => Set<ProjectTender>().AsQueryable();
        public IQueryable<ReportLayout> ReportLayout => Set<ReportLayout>().AsQueryable();
        public IQueryable<ReportText> ReportText => Set<ReportText>().AsQueryable();
        public IQueryable<Resource> Resource => Set<Resource>().AsQueryable();
        public IQueryable<ResourceBank> ResourceBank => Set<ResourceBank>().AsQueryable();
        public IQueryable<ResourceGroup> ResourceGroup => Set<ResourceGroup>().AsQueryable();
        public IQueryable<ResourceGroupBankRelation> ResourceGroupBankRelation => Set<ResourceGroupBankRelation>().AsQueryable();
        public IQueryable<ResourcePackage> ResourcePackage => Set<ResourcePackage>().AsQueryable();
        public IQueryable<ResourcePackageRelation> ResourcePackageRelation => Set<ResourcePackageRelation>().AsQueryable();
        public IQueryable<ResourceResourceRelation> ResourceResourceRelation => Set<ResourceResourceRelation>().AsQueryable();
        public IQueryable<ResourceSpreadsheetMapping> ResourceSpreadsheetMapping => Set<ResourceSpreadsheetMapping>().AsQueryable();
        public IQueryable<Revision> Revision => Set<Revision>().AsQueryable();
        public IQueryable<RevisionXml> RevisionXml => Set<RevisionXml>().AsQueryable();
        public IQueryable<Risk> Risk => Set<Risk>().AsQueryable();
        public IQueryable<Role> Role => Set<Role>().AsQueryable();
        public IQueryable<ServiceBusInfo> ServiceBusInfo => Set<ServiceBusInfo>().AsQueryable();
        public IQueryable<SmallProject> SmallProject => Set<SmallProject>().AsQueryable();
        public IQueryable<SmallProjectDocument> SmallProjectDocument => Set<SmallProjectDocument>().AsQueryable();
        public IQueryable<Standard> Standard => Set<Standard>().AsQueryable();
        public IQueryable<Subcontractor> Subcontractor => Set<Subcontractor>().AsQueryable();
        public IQueryable<SubcontractorDocument> SubcontractorDocument => Set<SubcontractorDocument>().AsQueryable();
        public IQueryable<Tenant> Tenant => Set<Tenant>().AsQueryable();
        public IQueryable<Tender> Tender => Set<Tender>().AsQueryable();
        public IQueryable<TenderBudget> TenderBudget => Set<TenderBudget>().AsQueryable();
        public IQueryable<TenderCalculationRelation> TenderCalculationRelation => Set<TenderCalculationRelation>().AsQueryable();
        public IQueryable<TenderDocument> TenderDocument => Set<TenderDocument>().AsQueryable();
        public IQueryable<Text> Text => Set<Text>().AsQueryable();
        public IQueryable<TenderCallDocument> TenderCallDocument => Set<TenderCallDocument>().AsQueryable();

        /// <summary>
        /// Nullable and settable by callers; it stays null until one assigns it.
        /// </summary>
        public Auditor? GuardedAuditor { get; set; }

        /// <summary>
        /// This overload takes no cancellation token. Its array fills the {0}, {1} placeholders in
        /// order.
        /// </summary>
        public Task<int> ExecuteSqlRawAsync(string sql, params object[] parameters)
            => Database.ExecuteSqlRawAsync(sql, parameters);

        /// <summary>
        /// These query roots follow the same pattern as the ones above: each wraps Set&lt;T&gt;()
        /// as a queryable.
        /// </summary>
        public IQueryable<CostForQuantityType> CostForQuantityType => Set<CostForQuantityType>().AsQueryable();
        public IQueryable<AdministrativeArea> AdministrativeArea => Set<AdministrativeArea>().AsQueryable();

        public IQueryable<Constructions> Constructions => Set<Constructions>().AsQueryable();
        public IQueryable<Constructions_Resource_XXL> Constructions_Resource_XXL => Set<Constructions_Resource_XXL>().AsQueryable();
        public IQueryable<Constructions_Resource_Side> Constructions_Resource_Side => Set<Constructions_Resource_Side>().AsQueryable();
        public IQueryable<RelationTimeUtilization> RelationTimeUtilization => Set<RelationTimeUtilization>().AsQueryable();
        public IQueryable<Resource_Addition> Resource_Addition => Set<Resource_Addition>().AsQueryable();
        public IQueryable<ResourceAddition> ResourceAddition => Set<ResourceAddition>().AsQueryable();
        public IQueryable<ResourceAdditionExtension> ResourceAdditionExtension => Set<ResourceAdditionExtension>().AsQueryable();
        public IQueryable<PostControlTask> PostControlTask => Set<PostControlTask>().AsQueryable();
        public IQueryable<SpecificationRevisionPosition> SpecificationRevisionPosition => Set<SpecificationRevisionPosition>().AsQueryable();
        public IQueryable<ResourceOffer> ResourceOffer => Set<ResourceOffer>().AsQueryable();
        public IQueryable<ControlPost> ControlPost => Set<ControlPost>().AsQueryable();
        public IQueryable<PostControl> PostControl => Set<PostControl>().AsQueryable();
        public IQueryable<TenderSpecification> TenderSpecification => Set<TenderSpecification>().AsQueryable();

    }
}
