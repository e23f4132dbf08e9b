/*
 * Loads a project's resources and sub-resources with a mediator query, scoped by an optional
 * addition, and assigns them to the view. The constructor registers callbacks on the view. Both
 * the view-ready callback and an addition change run the same query; an addition change first
 * replaces the stored addition id.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources
{
    public class ProjectResourcesPresenter : Presenter<IProjectResourcesView>
    {
        private readonly Guid _projectId;
        /// <summary>
        /// Mutable, unlike the project id, because AdditionChangedAsync replaces it; null is passed
        /// to the query as is.
        /// </summary>
        private Guid? _additionId;
        private readonly IMediator _mediator;

        public ProjectResourcesPresenter(
            Project project,
            Addition? addition,
            IProjectResourcesView view,
            ResourceGroupFactory resourceGroupFactory,
            IMediator mediator)
            : base(view)
        {
            _projectId = project.Id;
            _additionId = addition?.Id;
            _mediator = mediator;

            View
                .WithCommand(
                new ProjectResourcesViewCommand(
                    viewReadyAsync: ViewReadyAsync,
                    getResourceGroupView: () => resourceGroupFactory.Invoke().View,
                    additionChangedAsync: AdditionChangedAsync
                )
            );
        }

        private async Task ViewReadyAsync()
        {
            GetProjectResourcesResult result =
                await _mediator.Send(new GetProjectResources(_projectId, _additionId));

            View.Resources = result.Resources;
            View.SubResources = result.Subesources;
        }


        private Task AdditionChangedAsync(Addition? addition)
        {
            _additionId = addition?.Id;
            // Reuses the ready handler so both lists reload with the new addition id; a null
            // addition sends a null id.
            return ViewReadyAsync();
        }
    }
}
