/*
 * Fills the price request view with the winning contract posts for a project, narrowed to an
 * addition when one is given. The view's command routes ViewReadyAsync to the load here, so each
 * ready, refresh or reload call fetches the list again.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    public class PriceRequestPresenter : Presenter<IPriceRequestView>
    {
        private readonly IMediator _mediator;
        private readonly Project _project;
        private readonly Addition _addition;

        public PriceRequestPresenter(
            Project project,
            Addition addition,
            IPriceRequestView view,
            IMediator mediator) : base(view)
        {
            _project = project;
            _addition = addition;
            _mediator = mediator;
            View.WithCommand(new PriceRequestViewCommand(ViewReadyAsync));
        }

        private async Task ViewReadyAsync()
        {
            // A null addition sends a null addition id with the query.
            var wp = await _mediator.Send(new GetWinnerContractPosts(_project.Id, _addition?.Id));
            // Two extra rows go at the top: index 0 is flagged AllPosts, which the view reports as
            // no contract, and index 1 has no flag.
            wp.Insert(0, new ContractPost() { AllPosts = true, TenderName = Properties.Resources.ShowAllPosts });
            wp.Insert(1, new ContractPost() { TenderName = Properties.Resources.ShowAllTenderPosts});
            View.Contracts = wp;
        }
    }
}
