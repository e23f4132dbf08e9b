/*
 * Holds the addition currently shown by the NsCostSpec view and saves its texts through the
 * mediator. The view reports addition changes and text saves through a command built from this
 * presenter's two methods. Saving expects an addition change to have been reported first.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Shared.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec
{
    using Text = Misazo.MeldeVan.Domain.Entities.Text;
    public class NsCostSpecPresenter: Presenter<INsCostSpecView>
    {
        private readonly IMediator _mediator;
        private Domain.Entities.Addition _addition;

        /// <summary>
        /// The spec only selects the view variant (NsCostSpecFactory); the view gets the presenter's
        /// methods as its command.
        /// </summary>
        public NsCostSpecPresenter(AdditionSpec spec, INsCostSpecView view, IMediator mediator) : base(view)
        {
            _mediator = mediator;
            View.WithCommand(new NsCostSpecViewCommand(AdditionChangedAsync, SaveTextAsync));
        }

        private async Task AdditionChangedAsync(Domain.Entities.Addition addition)
        {
            if (addition != null)
            {
                await _mediator.Send(new Load<Domain.Entities.Addition>(addition, c => c.AdditionNs));
                // Depends on the first load having filled addition.AdditionNs, from which this
                // load reads the two consequence texts.
                await _mediator.Send(new Load<AdditionNs>(addition.AdditionNs, true, c => c.ProgressConsequenceText, c => c.CompensationConsequenceText));
            }

            // Stored even when null, so clearing the selection also clears the remembered
            // addition.
            _addition = addition;
        }

        private async Task SaveTextAsync(Text text)
        {
            var saved = await _mediator.Send(new Save(text, false));

            // Only a positive saved count raises the change notification, so bound controls
            // refresh.
            if (saved > 0)
            {
                _addition.RaisePropertyChanged();
            }
        }
    }
}
