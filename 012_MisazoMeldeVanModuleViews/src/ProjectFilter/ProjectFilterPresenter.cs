/*
 * Fills a project filter view with projects and the customers that own them once the view reports
 * it is ready. The constructor hands the view a command wrapping ViewReadyAsync. That method loads
 * projects through the mediator, then loads customers either through a second mediator request or,
 * with no database context factory, from a local customer list.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectFilter
{
    public class ProjectFilterPresenter : Presenter<IProjectFilterView>
    {
        private readonly IMediator _mediator;
        private readonly GetProjects _projectRequest;
        private readonly GetProjectCustomers _customerRequest;
        private readonly ICustomerList _customerList;

        public ProjectFilterPresenter(IProjectFilterView view, IMediator mediator, GetProjects projectRequest, IApplicationDbContextFactory dbcf, ICustomerList customerList) : base(view)
        {
            _mediator = mediator;
            _projectRequest = projectRequest;
            // A null factory leaves the customer request null, which is what sends ViewReadyAsync
            // down the local-list branch.
            _customerRequest =  dbcf == null ? null : new GetProjectCustomers(dbcf);
            _customerList = customerList;

            View.WithCommand(new ProjectFilterViewCommand(ViewReadyAsync));
        }

        private async Task ViewReadyAsync()
        {
            View.Projects = await _mediator.Send(_projectRequest);
            // Projects must already be assigned here, because the local-list branch derives its
            // customer keys from View.Projects.
            if (_customerRequest != null)
            {
                View.Customers = await _mediator.Send(_customerRequest);
            }
            else
            {
                //SERVER VERSION CLIENT CANNOT SEND REQUESTS TO THE SERVER TO EVOKE APPLICATION LAYER ROUTINES
                Guid[] keys = View.Projects.Where(p => p.CustomerId is not null).Select(p => p.CustomerId.Value).Distinct().ToArray();
                // Example: projects with customer ids A, A, null and B give keys {A, B}, so only
                // customers A and B are shown.
                View.Customers = _customerList.BindingList.Where(p => keys.Contains(p.Id)).ToList();
            }       
        }
    }
}
