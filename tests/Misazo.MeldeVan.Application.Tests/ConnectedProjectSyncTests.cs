/*
 * Runs the project upload and the sync tick against the project service as Flurl's HttpTest
 * answers it, then checks what they leave in the database. ConnectAsync builds a priced project
 * and joins the uploader, synchronizer and resolver over one context factory and one API client.
 * It then uploads the project with its posts. Each test installs its answers with Serve and calls
 * TickAsync or the uploader. A Serve lasts only for its using block, so a test can answer one tick
 * with failures and the next with the defaults.
 */
using System.Net;
using System.Text.Json;
using Flurl.Http.Configuration;
using Flurl.Http.Testing;
using LazyCache;
using Medallion.Threading;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Connected.Projects;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Remote = Misazo.MeldeVan.Connected.Projects.Models;

/// <summary>
/// A project made in the program, connected by the connector's upload (ProjectUploader.UploadProjectAsync with its posts)
/// and synced by the hosted service's ticks (UserProjectsSynchronizer.SyncUserProjectsAsync), the types joined as the
/// shell registers them, with the project service answered by Flurl's HttpTest through the client as
/// GeminiConnectedApp configures it (the shell's JSON options). The tick's SQL Server lock is granted in process.
/// </summary>
public class ConnectedProjectSyncTests
{
    /// <summary>
    /// One set of options both serializes the served answers and configures the client, so both
    /// sides read the same JSON shape.
    /// </summary>
    private static readonly JsonSerializerOptions Options = JsonSerializerDefaultsFactory.CreateDefaultOptions();
    /// <summary>
    /// The time every served create answer reports, and the base of the one-hour-later modification
    /// in the measurement test.
    /// </summary>
    private static readonly DateTime Created = new(2026, 1, 1, 10, 0, 0, DateTimeKind.Utc);
    /// <summary>
    /// The scope of every upload and tick; a random id works as long as all calls share it.
    /// </summary>
    private static readonly Guid Organization = Guid.CreateVersion7();

    [Fact]
    public async Task AContractDeletedOnlineIsPostedAnewOnTheNextTick()
    {
        var sync = await ConnectAsync();
        using var _ = sync.App;
        await sync.RenameAsync();
        using (Serve(h =>
               {
                   // First tick: the contract's PUT answers 404 and the online contract list is
                   // empty. Returning Guid.Empty means any contract POST in this tick would get an
                   // empty id.
                   h.ForCallsTo("*/contracts/*").WithVerb(HttpMethod.Put).RespondWith("{\"title\":\"not found\"}", 404);
                   h.ForCallsTo("*/contracts/meta*").RespondWith("{\"contracts\":[]}");
                   return Guid.Empty;
               }))
        {
            await sync.TickAsync();
        }

        // Second tick with only the default answers: the contract must be POSTed exactly once, and
        // the project stores the id that POST returned, with status Created.
        var contractId = Guid.CreateVersion7();
        using (var http = Serve(_ => contractId))
        {
            await sync.TickAsync();
            http.ShouldHaveCalled("*/contracts").WithVerb(HttpMethod.Post).Times(1);
        }

        await using var db = sync.App.Db();
        var project = await db.Project.SingleAsync(c => c.Id == sync.Project.Id);
        Assert.Equal((contractId, GeminiConnectedContractStatus.Created), (project.GeminiConnectedContractId, project.GeminiConnectedContractStatus));
    }

    [Fact]
    public async Task AFailedPutStoresAConflictThatReadsBackAsItsStatusMethodAndAddress()
    {
        var sync = await ConnectAsync();
        using var _ = sync.App;
        await sync.RenameAsync();
        using (Serve(h =>
               {
                   // Only the project PUT fails (404) and the meta call answers 500, so the upload
                   // ends in a stored conflict rather than an update.
                   h.ForCallsTo($"*/projects/{sync.Project.Id}").WithVerb(HttpMethod.Put).RespondWith("{\"title\":\"not found\"}", 404);
                   h.ForCallsTo("*/projects/meta*").RespondWith("", 500);
                   return Guid.Empty;
               }))
        {
            // The upload is called directly, without a tick and without posts.
            await sync.Uploader.UploadProjectAsync((await sync.Resolver.ResolveAsync(sync.Project.Id)).Scope(Organization));
        }

        await using var db = sync.App.Db();
        // Exactly one sync row holds a conflict, and HttpConflict reads its status, method, body
        // and address back out of that stored value.
        var conflict = new HttpConflict(Assert.Single(await db.ProjectSyncInfo.Where(c => c.Conflict != null).Select(c => c.Conflict).ToListAsync()));
        Assert.Equal((HttpStatusCode.NotFound, "PUT", "{\"title\":\"not found\"}"), (conflict.StatusCode, conflict.Method, conflict.ErrorMessage));
        Assert.EndsWith($"/projects/{sync.Project.Id}", conflict.Url);
    }

    [Fact]
    public async Task AMeasurementWhoseFirstReadFailsIsStoredOnTheNextTick()
    {
        var sync = await ConnectAsync();
        using var _ = sync.App;
        var post = sync.Posts[0];
        await using var db = sync.App.Db();
        // The contract id the upload stored; the modified post is reported under it.
        var contractId = (await db.Project.SingleAsync(c => c.Id == sync.Project.Id)).GeminiConnectedContractId;
        // The service reports the first post as modified one hour after creation.
        var modified = new[] { new Remote.ModifiedPost { Id = post.Id.ToString(), ContractId = contractId.ToString()!, Modified = Created.AddHours(1) } };
        var read = new Remote.Post
        {
            Id = post.Id.ToString(),
            MeasurementItems =
            [
                new Remote.MeasurementItem
                {
                    Id = Guid.CreateVersion7().ToString(), Name = "Item",
                    Measurements = [new Remote.Measurement { Id = Guid.CreateVersion7().ToString(), Quantity = 1.5m, DateCreated = Created.AddHours(1) }]
                }
            ]
        };
        // Two ticks with the same answers, except that the post read answers 500 on the first and
        // 200 on the second; the quantity is checked only after both.
        foreach (var status in new[] { 500, 200 })
        {
            using var http = Serve(h =>
            {
                h.ForCallsTo("*/posts/modified*").RespondWith(Json(modified));
                h.ForCallsTo($"*/posts/{post.Id}*").RespondWith(Json(read), status);
                return Guid.Empty;
            });
            await sync.TickAsync();
        }

        Assert.Equal(1.5m, (await db.MeasurementItem.SingleAsync(c => c.BudgetId == post.Id)).Quantity);
    }

    /// <summary>
    /// Holds what the tests share: the host, the uploaded project and its posts, and the services
    /// built over one context factory.
    /// </summary>
    private sealed record Sync(AppHost App, Domain.Entities.Project Project, Domain.Entities.Budget[] Posts, IGeminiProjectResolver Resolver, IProjectUploader Uploader,
        IUserProjectsSynchronizer Synchronizer)
    {
        /// <summary>
        /// One tick for the Organization scope and the host's user.
        /// </summary>
        public Task TickAsync() => Synchronizer.SyncUserProjectsAsync(Organization, App.User.Id);

        /// <summary>
        /// The project as its screen loads it after the upload, renamed and saved, which changes the project and its contract.
        /// </summary>
        public async Task RenameAsync()
        {
            // Loads the project again by id rather than reusing the uploaded instance.
            var project = await App.Mediator.Send(new Project.Query.GetProjectById(Project.Id));
            project.Name = "P renamed";
            await App.Mediator.Send(new Save(project, true));
        }
    }

    /// <summary>
    /// The connector's upload of a project with a number and three posts: the project, its contract and the posts
    /// are created online.
    /// </summary>
    private static async Task<Sync> ConnectAsync()
    {
        // Starts from the priced project of the invoice tests; the number is set and saved before
        // the upload.
        var (app, project, posts) = await OutgoingInvoiceTests.PricedProjectAsync();
        project.Number = "1001";
        await app.Mediator.Send(new Save(project, true));
        var json = new SystemTextJsonSerializer(Options);
        // The client points at a test host and serializes with Options.
        var api = new ProjectsApi(new Uri("https://projects.test/"), builder => builder.Settings.JsonSerializer = new DefaultJsonSerializer(Options));
        // One factory over the host's contexts is shared by every service below.
        var factory = new ApplicationDbContextFactory(app.Db);
        var resolver = new GeminiProjectResolver(factory);
        var modelBuilder = new SyncModelBuilder(factory, json);
        var uploader = new ProjectUploader(api, factory, modelBuilder, resolver);
        // The synchronizer gets the same api, factory, model builder, uploader and resolver as the
        // upload, plus the in-process locks and a new LazyCache cache.
        var synchronizer = new UserProjectsSynchronizer(api, new InProcessLocks(), new CachingService(), factory, new RichTextControllerFactory(), modelBuilder,
            uploader, new EventAggregator(), json, resolver);
        // Every contract POST during the first upload gets a fresh id, and the upload must report
        // all three posts.
        using (Serve(_ => Guid.CreateVersion7()))
        {
            var result = await uploader.UploadProjectAsync((await resolver.ResolveAsync(project.Id)).Scope(Organization), includePosts: true);
            Assert.Equal(3, result.UploadedPosts);
        }

        return new(app, project, posts, resolver, uploader, synchronizer);
    }

    /// <summary>
    /// The project service: the setups of a test first (their id is the contract id a POST of a contract answers),
    /// then what it answers to every other call.
    /// </summary>
    private static HttpTest Serve(Func<HttpTest, Guid> first)
    {
        // The callback registers the test's setups first. Flurl answers a call with the first
        // setup that matches, so these override the defaults below.
        var http = new HttpTest();
        var contractId = first(http);
        http.ForCallsTo("*/user/roles").RespondWith(Json(new[] { Remote.Enums.Role.ProjectsOwner }));
        // Any modified-list call answers with an empty list unless a test's setup matched first.
        http.ForCallsTo("*/modified*").RespondWith("[]");
        // Creates answer with the fixed creation time and updates answer with it as their
        // modification time; the contract POST carries the id the callback returned.
        http.ForCallsTo("*/posts").WithVerb(HttpMethod.Post).RespondWith(Json(new Remote.Post { DateCreated = Created }));
        http.ForCallsTo("*/contracts").WithVerb(HttpMethod.Post).RespondWith(Json(new Remote.Contract { Id = contractId.ToString(), DateCreated = Created }));
        http.ForCallsTo("*/contracts/*").WithVerb(HttpMethod.Put).RespondWith(Json(new Remote.Contract { DateModified = Created }));
        http.ForCallsTo("*/projects").WithVerb(HttpMethod.Post).RespondWith(Json(new Remote.Project { DateCreated = Created }));
        http.ForCallsTo("*/projects/*").WithVerb(HttpMethod.Put).RespondWith(Json(new Remote.Project { DateModified = Created }));
        return http;
    }

    /// <summary>
    /// Serializes with the shared options, as the client will read it.
    /// </summary>
    private static string Json<T>(T value) => JsonSerializer.Serialize(value, Options);

    /// <summary>
    /// The tick's project lock, granted in process (the program's lock is a SQL Server application lock).
    /// </summary>
    private sealed class InProcessLocks : ISingleSqlServerDistributedLockFactory, IDistributedLock, IDistributedSynchronizationHandle
    {
        /// <summary>
        /// Every lock name yields this same object, and every acquire returns it at once, so a tick
        /// never waits and is never refused.
        /// </summary>
        public IDistributedLock Create(string name) => this;
        public string Name => nameof(InProcessLocks);
        public IDistributedSynchronizationHandle? TryAcquire(TimeSpan timeout = default, CancellationToken cancellationToken = default) => this;
        public IDistributedSynchronizationHandle Acquire(TimeSpan? timeout = null, CancellationToken cancellationToken = default) => this;
        public ValueTask<IDistributedSynchronizationHandle?> TryAcquireAsync(TimeSpan timeout = default, CancellationToken cancellationToken = default) => new(this);
        public ValueTask<IDistributedSynchronizationHandle> AcquireAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default) => new(this);
        /// <summary>
        /// The handle never reports the lock as lost, and disposing it releases nothing.
        /// </summary>
        public CancellationToken HandleLostToken => CancellationToken.None;
        public void Dispose() { }
        public ValueTask DisposeAsync() => default;
    }
}
