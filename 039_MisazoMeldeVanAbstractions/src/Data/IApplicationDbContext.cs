/*
 * Declares the data access surface the rest of the application works against: read-only IQueryable
 * sets for each entity, methods that bring entities under change tracking, transaction wrappers,
 * raw SQL execution and soft deletion. There is no Add or Remove member, so entities reach the
 * context only through Track, TrackGraph, Entry or UpdateProperties. SaveChangesAsync and
 * CommitAsync are the two save calls on offer. The auditor property and the Auditor record supply
 * the user name for audit columns written by raw SQL.
 */
using System.Data.Common;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Abstractions.Data;

/// <summary>
/// The application's unit of work: entity sets, change tracking through the entities' own flags,
/// transactions and raw SQL. Implemented by Misazo.MeldeVan.Data.DataContext.
/// </summary>
public interface IApplicationDbContext : IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Track takes one entity or a sequence. Both forms require IObjectWithChangeTracker, so only
    /// types that carry their own change flags can be passed.
    /// </summary>
    void Track<TEntity>(TEntity entity) where TEntity : class, IObjectWithChangeTracker;
    void Track<TEntity>(IEnumerable<TEntity> entities) where TEntity : class, IObjectWithChangeTracker;
    /// <summary>
    /// The IObjectWithChangeTracker constraint applies to the root type TEntity only; nothing in
    /// the signature restricts the types of the objects it references.
    /// </summary>
    void TrackGraph<TEntity>(TEntity entity) where TEntity : class, IObjectWithChangeTracker;
    void TrackGraph<TEntity>(IEnumerable<TEntity> entities) where TEntity : class, IObjectWithChangeTracker;
    void DetectChanges();
    /// <summary>
    /// There are four transaction wrappers: synchronous Action and Func, and asynchronous
    /// Func&lt;Task&gt; and Func&lt;Task&lt;TResult&gt;&gt;. Async work belongs in the Async forms,
    /// whose delegates return a Task the wrapper can await.
    /// </summary>
    void ExecuteInTransaction(Action operation);
    TResult ExecuteInTransaction<TResult>(Func<TResult> operation);
    Task ExecuteInTransactionAsync(Func<Task> operation);
    Task<TResult> ExecuteInTransactionAsync<TResult>(Func<Task<TResult>> operation);
    /// <summary>
    /// Returns an IApplicationDbContext rather than void, so a call can be chained, for example
    /// context.WithConnection(conn).ExecuteSqlRawAsync(sql).
    /// </summary>
    IApplicationDbContext WithConnection(DbConnection connection);
    /// <summary>
    /// A FormattableString keeps each interpolated value apart from the format text. With $"...
    /// {id}", the id therefore reaches the method as a separate argument rather than as characters
    /// spliced into the SQL.
    /// </summary>
    Task<int> ExecuteSqlInterpolatedAsync(FormattableString sql, CancellationToken cancellationToken = default);
    /// <summary>
    /// The overload is chosen by argument type. ExecuteSqlRawAsync(sql, token) binds to the
    /// CancellationToken overload and a List&lt;object&gt; binds to the IEnumerable&lt;object&gt;
    /// one. An object[] or loose values bind to the params form declared further down.
    /// </summary>
    Task<int> ExecuteSqlRawAsync(string sql, CancellationToken cancellationToken = default);
    Task<int> ExecuteSqlRawAsync(string sql, IEnumerable<object> parameters, CancellationToken cancellationToken = default);
    void SetCommandTimeout(TimeSpan timeout);
    DbConnection GetDbConnection();
    /// <summary>
    /// The raw SQL members return only a row count, never entities. Clearing the tracker is the
    /// member here that lets a caller discard what it already tracks before loading again.
    /// </summary>
    void ClearChangeTracker();
    /// <summary>
    /// SaveChangesAsync and CommitAsync share one signature, so a caller must choose by name; both
    /// accept an optional token.
    /// </summary>
    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
    Task<int> CommitAsync(CancellationToken cancellationToken = default);
    /// <summary>
    /// Execute and ExecuteNativeSqlAsync both take the SQL text plus an object array. Only
    /// ExecuteNativeSqlAsync accepts a CancellationToken, while Execute's params form lets values
    /// be listed inline.
    /// </summary>
    Task<int> Execute(string sql, params object[] parameters);
    Task<int> ExecuteNativeSqlAsync(string sql, object[] parameters, CancellationToken ct = default);
    /// <summary>
    /// Entry returns EF Core's EntityEntry, which gives access to per-property state such as
    /// IsModified. Its only constraint is class, so unlike Track it accepts any reference type.
    /// </summary>
    EntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;
    /// <summary>
    /// UpdateProperties takes property names as strings, so the compiler does not catch a renamed
    /// property; nameof(Entity.Property) keeps the names in step.
    /// </summary>
    void UpdateProperties<TEntity>(TEntity entity, params string[] propertyNames) where TEntity : class;
    /// <summary>
    /// There are three ways to pick rows for soft deletion: a predicate expression, a single id, or
    /// an IQueryable already built from one of the sets. All three are limited to IEntity types and
    /// return a Task&lt;int&gt;.
    /// </summary>
    Task<int> SoftDeleteAsync<TEntity>(Expression<Func<TEntity, bool>> predicate, CancellationToken cancellationToken = default) where TEntity : class, IEntity;
    Task<int> SoftDeleteAsync<TEntity>(Guid id, CancellationToken cancellationToken = default) where TEntity : class, IEntity;
    Task<int> SoftDeleteAsync<TEntity>(IQueryable<TEntity> query, CancellationToken cancellationToken = default) where TEntity : class, IEntity;

    /// <summary>
    /// Each set is an IQueryable, so filters and projections compose into one query until it is
    /// enumerated. The order in which the sets are declared carries no meaning.
    /// </summary>
    IQueryable<TimeRegistrationSettings> TimeRegistrationSettings { get; }
    IQueryable<Timework> Timework { get; }
    IQueryable<TrashedPost> TrashedPost { get; }
    IQueryable<User> User { get; }
    IQueryable<UserDefinedField> UserDefinedField { get; }
    IQueryable<UserProject> UserProject { get; }
    IQueryable<UserRole> UserRole { get; }
    IQueryable<VismaExportInvoice> VismaExportInvoice { get; }
    IQueryable<WorkCode> WorkCode { get; }
    IQueryable<WorkCodeDocument> WorkCodeDocument { get; }
    IQueryable<Worker> Worker { get; }
    IQueryable<WorkerAdditionalCost> WorkerAdditionalCost { get; }
    IQueryable<WorkerAdditionalFeeCode> WorkerAdditionalFeeCode { get; }
    IQueryable<WorkerAddress> WorkerAddress { get; }
    IQueryable<ZipCode> ZipCode { get; }
    IQueryable<AccompanyLetter> AccompanyLetter { get; }
    IQueryable<AccompanyLetterDocument> AccompanyLetterDocument { get; }
    IQueryable<Addition> Addition { get; }
    IQueryable<AdditionDocument> AdditionDocument { get; }
    IQueryable<AdditionGroup> AdditionGroup { get; }
    IQueryable<AdditionNs> AdditionNs { get; }
    IQueryable<AdditionRegular> AdditionRegular { get; }
    IQueryable<AdditionSimple> AdditionSimple { get; }
    IQueryable<Budget> Budget { get; }
    IQueryable<BudgetDescription> BudgetDescription { get; }
    IQueryable<BudgetNoteRecipient> BudgetNoteRecipient { get; }
    IQueryable<BudgetSpreadsheetMapping> BudgetSpreadsheetMapping { get; }
    IQueryable<BudgetXml> BudgetXml { get; }
    IQueryable<Calculation> Calculation { get; }
    IQueryable<CalculationGroup> CalculationGroup { get; }
    IQueryable<Company> Company { get; }
    IQueryable<ContractStandard> ContractStandard { get; }
    IQueryable<CostGroup> CostGroup { get; }
    IQueryable<Currency> Currency { get; }
    IQueryable<Customer> Customer { get; }
    IQueryable<CustomerCategory> CustomerCategory { get; }
    IQueryable<CustomerContactPerson> CustomerContactPerson { get; }
    IQueryable<CustomerContactsBySpeciality> CustomerContactsBySpeciality { get; }
    IQueryable<CustomerSpeciality> CustomerSpeciality { get; }
    IQueryable<DefaultProjectSettings> DefaultProjectSettings { get; }
    IQueryable<DeliveryTerm> DeliveryTerm { get; }
    IQueryable<Document> Document { get; }
    IQueryable<DocumentTemplate> DocumentTemplate { get; }
    IQueryable<FeeCode> FeeCode { get; }
    IQueryable<IncomingInvoice> IncomingInvoice { get; }
    IQueryable<IncomingInvoiceDocument> IncomingInvoiceDocument { get; }
    IQueryable<IncomingInvoiceItem> IncomingInvoiceItem { get; }
    IQueryable<InvoiceSpreadsheetMapping> InvoiceSpreadsheetMapping { get; }
    IQueryable<InvoicingPlan> InvoicingPlan { get; }
    IQueryable<LinkedProject> LinkedProject { get; }
    IQueryable<Logbook> Logbook { get; }
    IQueryable<Machine> Machine { get; }
    IQueryable<MeasurementItem> MeasurementItem { get; }
    IQueryable<MeasurementItemDocument> MeasurementItemDocument { get; }
    IQueryable<MeasurementItemPicture> MeasurementItemPicture { get; }
    IQueryable<MeasurementObject> MeasurementObject { get; }
    IQueryable<Offer> Offer { get; }
    IQueryable<OfferRevision> OfferRevision { get; }
    IQueryable<OutgoingInvoice> OutgoingInvoice { get; }
    IQueryable<OutgoingInvoiceDocument> OutgoingInvoiceDocument { get; }
    IQueryable<OutgoingInvoiceItem> OutgoingInvoiceItem { get; }
    IQueryable<OutgoingInvoiceSubItem> OutgoingInvoiceSubItem { get; }
    IQueryable<Picture> Picture { get; }
    IQueryable<PostNrSchema> PostNrSchema { get; }
    IQueryable<PostnrChapter> PostnrChapter { get; }
    IQueryable<PriceRequestSettings> PriceRequestSettings { get; }
    IQueryable<ProductionPlan> ProductionPlan { get; }
    IQueryable<ProductionPlanItem> ProductionPlanItem { get; }
    IQueryable<Project> Project { get; }
    IQueryable<ProjectDocument> ProjectDocument { get; }
    IQueryable<ProjectRecentOpen> ProjectRecentOpen { get; }
    IQueryable<ProjectSyncInfo> ProjectSyncInfo { get; }
    IQueryable<ProjectTender> ProjectTender { get; }
    IQueryable<ReportLayout> ReportLayout { get; }
    IQueryable<ReportText> ReportText { get; }
    IQueryable<Resource> Resource { get; }
    IQueryable<ResourceBank> ResourceBank { get; }
    IQueryable<ResourceGroup> ResourceGroup { get; }
    IQueryable<ResourceGroupBankRelation> ResourceGroupBankRelation { get; }
    IQueryable<ResourcePackage> ResourcePackage { get; }
    IQueryable<ResourcePackageRelation> ResourcePackageRelation { get; }
    IQueryable<ResourceResourceRelation> ResourceResourceRelation { get; }
    IQueryable<ResourceSpreadsheetMapping> ResourceSpreadsheetMapping { get; }
    IQueryable<Revision> Revision { get; }
    IQueryable<RevisionXml> RevisionXml { get; }
    IQueryable<Risk> Risk { get; }
    IQueryable<Role> Role { get; }
    IQueryable<ServiceBusInfo> ServiceBusInfo { get; }
    IQueryable<SmallProject> SmallProject { get; }
    IQueryable<SmallProjectDocument> SmallProjectDocument { get; }
    IQueryable<Standard> Standard { get; }
    IQueryable<Subcontractor> Subcontractor { get; }
    IQueryable<SubcontractorDocument> SubcontractorDocument { get; }
    IQueryable<Tenant> Tenant { get; }
    IQueryable<Tender> Tender { get; }
    IQueryable<TenderBudget> TenderBudget { get; }
    IQueryable<TenderCalculationRelation> TenderCalculationRelation { get; }
    IQueryable<TenderDocument> TenderDocument { get; }
    IQueryable<Text> Text { get; }
    IQueryable<TenderCallDocument> TenderCallDocument { get; }

    /// <summary>
    /// Who the raw-SQL audit columns (DeletedBy) name; the shell sets it from the signed-in user.
    /// </summary>
    Auditor? GuardedAuditor { get; set; }

    /// <summary>
    /// The values are sent as the parameters @p0, @p1 ... of the SQL.
    /// </summary>
    Task<int> ExecuteSqlRawAsync(string sql, params object[] parameters);

    IQueryable<CostForQuantityType> CostForQuantityType { get; }

    /// <summary>
    /// Property names match the entity type names exactly, underscores included, so callers write
    /// context.Resource_Addition or context.Constructions_Resource_XXL.
    /// </summary>
    IQueryable<Constructions> Constructions { get; }
    IQueryable<Constructions_Resource_XXL> Constructions_Resource_XXL { get; }
    IQueryable<Constructions_Resource_Side> Constructions_Resource_Side { get; }
    IQueryable<RelationTimeUtilization> RelationTimeUtilization { get; }
    IQueryable<Resource_Addition> Resource_Addition { get; }
    IQueryable<ResourceAddition> ResourceAddition { get; }
    IQueryable<PostControlTask> PostControlTask { get; }
    IQueryable<SpecificationRevisionPosition> SpecificationRevisionPosition { get; }
    IQueryable<ResourceOffer> ResourceOffer { get; }

}

/// <summary>
/// A positional record, so two Auditor values with the same UserName are equal. UserName is
/// init-only, and a with-expression makes a copy with another name rather than changing this one.
/// </summary>
public record Auditor(string UserName);
