/*
 * Calls the presenters' private methods through their view-command wrappers. FakeMediator records
 * each request, and a subscription on the EventAggregator collects every published event in
 * _published. Presenter fills chosen private fields by name on an uninitialized instance, and
 * Method binds a private instance method to it as a delegate. Field and method names therefore
 * have to match the presenter's code exactly.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Module.Views.CopyProject;
using Misazo.MeldeVan.Module.Views.ProjectBoard;
using Xunit;
using CopyProjectRequest = Misazo.MeldeVan.Application.Project.Command.CopyProject;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The delegates two presenters hand to their view's command, called through the command classes.
/// A presenter's constructor needs its WinForms view, which cannot be loaded here, so the presenter
/// is made without it, given the services its constructor would keep, and its delegates are put
/// into the command class the way its constructor does.
/// </summary>
public class PresenterCommandTests
{
    /// <summary>
    /// Fixed ids, so requests and events can be compared with known values.
    /// </summary>
    private static readonly Guid ProjectId = Guid.Parse("5e0d7a4c-1111-4c6a-9d4e-000000000001");
    private static readonly Guid UserId = Guid.Parse("5e0d7a4c-2222-4c6a-9d4e-000000000002");

    /// <summary>
    /// xUnit creates a new instance per test, so each test starts with a fresh mediator, aggregator
    /// and event list.
    /// </summary>
    private readonly FakeMediator _mediator = new();
    private readonly EventAggregator _events = new();
    private readonly List<object> _published = [];

    /// <summary>
    /// This single subscription for object is how the tests see every published event, in publish
    /// order.
    /// </summary>
    public PresenterCommandTests() => _events.Subscribe<object>(_published.Add);

    [Fact]
    public async Task Project_board_publishes_the_screen_request_for_its_project_and_the_users_permission()
    {
        // The permission is later checked by reference, so it has to be the same object placed in
        // the presenter.
        var permission = new UserPermission(1, 0);
        // GetProjectById is answered with a project carrying the requested id, and every other
        // request gets null.
        _mediator.Respond = request => request is GetProjectById get ? new Project { Id = get.ProjectId } : null;
        // Fields not listed stay at their defaults, so the presenter must not touch them on this
        // path.
        var presenter = Presenter<ProjectBoardPresenter>(
            ("_projectId", ProjectId), ("_mediator", _mediator), ("_events", _events), ("_permission", permission));
        // The command wraps the delegate, so the call below goes through the same path the view
        // would use.
        IProjectBoardViewCommand command = new ProjectBoardViewCommand(
            showViewAsync: Method<Func<ProjectArgs, Task>>(presenter, "ShowViewAsync"));

        // ShowBudgetArgs passes as ProjectArgs. The presenter fills in the project and permission
        // and keeps the caller's ShowUnreadNotes.
        await command.ShowViewAsync(new ShowBudgetArgs { ShowUnreadNotes = true });

        // Exactly one request is made: the project lookup for the presenter's own id.
        Assert.Equal(ProjectId, Assert.IsType<GetProjectById>(Assert.Single(_mediator.Requests)).ProjectId);
        // The published event keeps its ShowBudgetArgs type and carries the filled-in values.
        var args = Assert.IsType<ShowBudgetArgs>(Assert.Single(_published));
        Assert.Equal(ProjectId, args.ProjectId);
        Assert.Same(permission, args.UserPermission);
        Assert.True(args.ShowUnreadNotes);
    }

    [Fact]
    public async Task Copy_project_copies_as_the_user_then_announces_and_opens_the_copy()
    {
        var copyId = Guid.Parse("5e0d7a4c-3333-4c6a-9d4e-000000000003");
        // The copy request is answered with the new project's id, which the later events must
        // carry.
        _mediator.Respond = request => request is CopyProjectRequest ? copyId : null;
        ICopyProjectViewCommand command = CopyProjectCommand();
        var options = new CopyProjectOption();

        await command.CopyAsync(options, "Copy of project");

        // Exactly one mediator request is made, and it names the source project and the new name.
        var copy = Assert.IsType<CopyProjectRequest>(Assert.Single(_mediator.Requests));
        Assert.Equal((ProjectId, "Copy of project"), (copy.SourceProjectId, copy.Name));
        // The options started empty, so the user id here was written in by the presenter before
        // sending.
        Assert.Equal(UserId, copy.Options.UserId);
        // Assert.Collection checks both count and order: the project-changed event for the copy,
        // then the copied event, then the open request for the copy.
        Assert.Collection(_published,
            e => Assert.Equal(copyId, Assert.IsType<ProjectChangedArgs>(e).ProjectId),
            e => Assert.IsType<ProjectCopiedArgs>(e),
            e => Assert.Equal(copyId, Assert.IsType<OpenProjectArgs>(e).ProjectId));
    }

    [Fact]
    public async Task Copy_project_reads_the_project_name_once()
    {
        // Only the name query is answered, and no copy is requested in this test.
        _mediator.Respond = request => request is GetProjectName ? "Road 12" : null;
        ICopyProjectViewCommand command = CopyProjectCommand();

        // Two calls produce a single GetProjectName request, so the presenter keeps and reuses the
        // first answer.
        Assert.Equal("Road 12", await command.GetProjectNameAsync());
        Assert.Equal("Road 12", await command.GetProjectNameAsync());
        Assert.Equal(ProjectId, Assert.IsType<GetProjectName>(Assert.Single(_mediator.Requests)).ProjectId);
    }

    private CopyProjectViewCommand CopyProjectCommand()
    {
        // The User record supplies the id the presenter copies into the options.
        var presenter = Presenter<CopyProjectPresenter>(
            ("_projectId", ProjectId), ("_user", new User(UserId)), ("_events", _events), ("_mediator", _mediator));
        // The delegates go in the constructor's order: the copy first, then the name lookup.
        return new CopyProjectViewCommand(
            Method<Func<CopyProjectOption, string, Task>>(presenter, "CopyAsync"),
            Method<Func<Task<string>>>(presenter, "GetProjectNameAsync"));
    }

    private static T Presenter<T>(params (string Field, object Value)[] fields)
    {
        // GetUninitializedObject skips every constructor and field initializer, so unlisted fields
        // are null or zero.
        var presenter = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
        // A wrong field name makes GetField return null, so SetValue fails at once instead of
        // leaving the field unset.
        foreach (var (field, value) in fields)
            typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, value);
        return presenter;
    }

    /// <summary>
    /// Binds a private instance method to the target; CreateDelegate throws when the signature does
    /// not match TDelegate.
    /// </summary>
    private static TDelegate Method<TDelegate>(object target, string name) where TDelegate : Delegate =>
        target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)!.CreateDelegate<TDelegate>(target);

    /// <summary>
    /// Only Id varies, and the other IUser members return constants.
    /// </summary>
    private sealed record User(Guid Id) : IUser
    {
        public Guid TenantId => Guid.Empty;
        public string Username => "user@example.org";
        public string FullName => "User";
        public bool IsHomeTenant => true;
    }

    /// <summary>
    /// Records each request and answers it with Respond.
    /// </summary>
    private sealed class FakeMediator : IMediator
    {
        public List<object> Requests { get; } = [];

        /// <summary>
        /// Answer function that the tests replace; the default answers every request with null.
        /// </summary>
        public Func<object, object?> Respond { get; set; } = _ => null;

        public Task<TResponse> Send<TResponse>(IRequest<TResponse> request, CancellationToken cancellationToken = default)
        {
            Requests.Add(request);
            // The answer is cast to TResponse, so a null answer for a value-type response such as
            // Guid throws.
            return Task.FromResult((TResponse)Respond(request)!);
        }

        public Task Send<TRequest>(TRequest request, CancellationToken cancellationToken = default) where TRequest : IRequest
        {
            // Requests without a response are recorded and complete at once.
            Requests.Add(request);
            return Task.CompletedTask;
        }

        public Task<object?> Send(object request, CancellationToken cancellationToken = default)
        {
            Requests.Add(request);
            // The untyped overload records and answers the same way as the typed one.
            return Task.FromResult(Respond(request));
        }

        /// <summary>
        /// Streaming is not supported and throws.
        /// </summary>
        public IAsyncEnumerable<TResponse> CreateStream<TResponse>(IStreamRequest<TResponse> request, CancellationToken cancellationToken = default) =>
            throw new NotSupportedException();

        public IAsyncEnumerable<object?> CreateStream(object request, CancellationToken cancellationToken = default) =>
            throw new NotSupportedException();

        /// <summary>
        /// Publishing through the mediator does nothing; the events under test travel through the
        /// EventAggregator.
        /// </summary>
        public Task Publish(object notification, CancellationToken cancellationToken = default) => Task.CompletedTask;

        public Task Publish<TNotification>(TNotification notification, CancellationToken cancellationToken = default)
            where TNotification : INotification => Task.CompletedTask;
    }
}
