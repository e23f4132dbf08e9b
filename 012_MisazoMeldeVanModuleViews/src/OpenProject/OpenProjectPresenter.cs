/*
 * Backs the open-project view by giving it one command object of callbacks, through which the view
 * drives all of its work. User-wide permissions are loaded once in ViewReadyAsync, while
 * per-project permissions are fetched on demand and cached by project id. Project actions either
 * publish events on the aggregator (open, export, copy, project linker) or send MediatR requests
 * (save, disconnect, schema, level and permission queries). Subscriptions to project-changed,
 * project-copied and tenant-settings events are handed to View.DisposeWith, and their handlers
 * refresh the view or re-enable its controls.
 */
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

namespace Misazo.MeldeVan.Module.Views.OpenProject
{
    public class OpenProjectPresenter : Presenter<IOpenProjectView>
    {
        /// <summary>
        /// User-wide permission set with no project id. It stays null until ViewReadyAsync
        /// completes, so HasWriteRight, HasReadRight and the filter view's request builder must not
        /// run before then.
        /// </summary>
        private UserPermission _permission;

        /// <summary>
        /// Cache of per-project permissions keyed by project id. This class only adds entries, so a
        /// project's permission is queried once for the presenter's lifetime.
        /// </summary>
        private readonly Dictionary<Guid, UserPermission> _projectPermissions = [];
        private readonly Application.Common.Interfaces.IUser _user;
        private readonly Infrastructure.Interfaces.IEventAggregator _events;
        private readonly IMediator _mediator;
        private readonly ProjectListFactory _geminiProjectsFactory;
        private readonly CreateProject.CreateProjectFactory _createProjectFactory;

        public OpenProjectPresenter(IOpenProjectView view,
            Application.Common.Interfaces.IUser user,
            Infrastructure.Interfaces.IOnlineHelp help,
            Infrastructure.Interfaces.IEventAggregator events,
            IMediator mediator,
            ProjectListFactory geminiProjectsFactory,
            CreateProject.CreateProjectFactory createProjectFactory,
            ProjectFilter.ProjectFilterFactory projectFilterFactory)
            : base(view)
        {
            _user = user;
            _events = events;
            _mediator = mediator;
            _geminiProjectsFactory = geminiProjectsFactory;
            _createProjectFactory = createProjectFactory;

            // The three subscription handles are registered with the view so their lifetime
            // follows it.
            View.DisposeWith(events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
                             events.SubscribeTask<ProjectCopiedArgs>(ProjectCopiedAsync),
                             events.SubscribeTask<TenantSettingsChangedArgs>(TenantSettingsChangedAsync));

            // The filter view lambda builds its request each time it is invoked. GetProjectRequest
            // therefore reads _permission at that moment, not at construction, when _permission is
            // still null.
            View.WithCommand(new OpenProjectViewCommand(ViewReadyAsync,
                                                     OpenProject,
                                                     GetGeminiProjectsViewAsync,
                                                     GetCreateProjectView,
                                                     () => projectFilterFactory.Invoke(GetProjectRequest(), null).View,
                                                     HasLevelsAsync,
                                                     HasWriteRight,
                                                     HasReadRight,
                                                     HasWriteRightAsync,
                                                     HasReadRightAsync,
                                                     ExportToNs3459,
                                                     CopyProject,
                                                     DeleteProjectsAsync,
                                                     UpdateProjectAsync,
                                                     FireProjectChanged,
                                                     IsProjectCreatorAsync,
                                                     help.Open,
                                                     DisconnectFromSmartDokAsync,
                                                     ShowProjectLinker,
                                                     SchemaResolver));
        }
        private async Task ViewReadyAsync()
        {
            // A null project id asks for the user's permission across all projects, unlike
            // GetProjectPermissionAsync, which passes a specific project id.
            var permission = await _mediator.Send(new GetUserPermission(_user.Id, null));

            _permission = permission;
        }
        private void OpenProject(Domain.Entities.Project project)
        {
            // A null project or one with an empty id publishes nothing, so no open request leaves
            // the presenter.
            if (project is not null && project.Id != Guid.Empty)
            {
                _events.Publish(new OpenProjectArgs { ProjectId = project.Id });
            }
        }
        private void ExportToNs3459(Domain.Entities.Project project)
        {
            if (project is not null)
            {
                _events.Publish(new ExportBudgetToXmlArgs { ProjectId = project.Id, FromProjectList = true });
            }
        }
        private void CopyProject(Domain.Entities.Project project)
        {
            if (project is not null)
            {
                _events.Publish(new CopyProjectArgs { ProjectId = project.Id });
            }
        }

        /// <summary>
        /// An empty list does nothing and does not refresh the view. Otherwise each project is
        /// marked Deleted, a Save request is sent, and a change event is published per project. The
        /// view is refreshed once after the loop.
        /// </summary>
        private async Task DeleteProjectsAsync(List<Domain.Entities.Project> projects)
        {
            if (projects.Count > 0)
            {
                foreach (var project in projects)
                {
                    project.ProjectStatus = ProjectStatus.Deleted;

                    await _mediator.Send(new Save(projects, false));

                    FireProjectChanged(project);
                }

                await View.RefreshViewAsync();
            }
        }
        private async Task UpdateProjectAsync(Domain.Entities.Project project)
        {
            if (project is not null)
            {
                // The name is trimmed before saving, so "  Site A " is stored as "Site A".
                project.Name = project.Name.Trim();

                await _mediator.Send(new Save(project, false));
            }
        }
        /// <summary>
        /// Sender is set to this so that ProjectChangedAsync can recognise this presenter's own
        /// events and ignore them.
        /// </summary>
        private void FireProjectChanged(Domain.Entities.Project project) => _events.Publish(new ProjectChangedArgs
        {
            Sender = this,
            ProjectId = project.Id
        });
        private async Task<IProjectListView> GetGeminiProjectsViewAsync()
        {
            var organizationMetadata = await _mediator.Send(new GetCurrentOrganization());

            // Returns null when the current organization is not connected, so the view gets no
            // project list view in that case.
            return organizationMetadata.Connected ? _geminiProjectsFactory().View : null;
        }
        private CreateProject.ICreateProjectView GetCreateProjectView() => _createProjectFactory(null).View;
        private bool HasWriteRight(Right right) => _permission.HasWriteRight(right);
        private bool HasReadRight(Right right) => _permission.HasReadRight(right);
        /// <summary>
        /// A null project returns false without querying. Otherwise the per-project permission,
        /// cached or freshly fetched, decides the result.
        /// </summary>
        private async Task<bool> HasWriteRightAsync(Domain.Entities.Project project, Right right)
        {
            return project is null
                ? false
                : (await GetProjectPermissionAsync(project)).HasWriteRight(right);
        }
        private async Task<bool> HasReadRightAsync(Domain.Entities.Project project, Right right)
        {
            return project is null
                ? false
                : (await GetProjectPermissionAsync(project)).HasReadRight(right);
        }
        private Task DisconnectFromSmartDokAsync(Domain.Entities.Project project) => _mediator.Send(new DisconnectFromSmartDok(project));
        private void ShowProjectLinker() => _events.Publish(new ShowProjectLinkerArgs());
        /// <summary>
        /// On a cache miss the permission is fetched with the project id and stored. Later calls
        /// for the same id return the stored value without a request.
        /// </summary>
        private async Task<UserPermission> GetProjectPermissionAsync(Domain.Entities.Project project)
        {
            if (!_projectPermissions.TryGetValue(project.Id, out var permission))
            {
                permission = await _mediator.Send(new GetUserPermission(_user.Id, project.Id));

                _projectPermissions.Add(project.Id, permission);
            }

            return permission;
        }
        private Task<IOpenApiSchema> SchemaResolver() => _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget));
        private GetProjects GetProjectRequest()
        {
            // Every request includes navigation data, master projects and the master project
            // reference.
            var request = new GetProjects { AddMasterProjectReference = true }
                    .WithNavigationData()
                    .WithMasterProjects(true);

            // Users without read right on ViewAllProjects get the request narrowed to their own
            // user id. Users with it see all projects.
            if (!_permission.HasReadRight(Right.ViewAllProjects))
            {
                request = request.WithUser(_user.Id);
            }

            return request;
        }
        /// <summary>
        /// True when the project's schema has at least one active level; for example, zero active
        /// levels gives false.
        /// </summary>
        private async Task<bool> HasLevelsAsync(Domain.Entities.Project project) => (await _mediator.Send(new GetPostNrSchema(project.Id, null))).ActiveLevels.Length > 0;
        private Task<bool> IsProjectCreatorAsync() => _mediator.Send(new IsProjectCreator());
        private Task TenantSettingsChangedAsync(TenantSettingsChangedArgs args) => View.EnableControlsAsync();
        private Task ProjectCopiedAsync(ProjectCopiedArgs args) => View.RefreshViewAsync();
        /// <summary>
        /// Events whose Sender is this presenter are skipped, since the change came from here.
        /// Events from other senders re-enable the view's controls.
        /// </summary>
        private Task ProjectChangedAsync(ProjectChangedArgs args) => args.Sender != this ? View.EnableControlsAsync() : Task.CompletedTask;
    }
}
