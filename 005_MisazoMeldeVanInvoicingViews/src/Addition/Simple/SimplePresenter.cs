/*
 * Serves the simple addition view by turning each view command into a MediatR request. The view
 * first reports the current addition through AdditionChangedAsync, which loads the addition's
 * simple part and description text and caches them. The save methods then write to those cached
 * objects. When a save returns a count above zero, they raise a property change on the addition.
 */
using Autofac;
using MediatR;
using System.Linq.Expressions;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Shared.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

public class SimplePresenter : Presenter<ISimpleView>
{
    private Domain.Entities.Addition _addition;
    private AdditionSimple _additionSimple;
    private readonly IMediator _mediator;

    public SimplePresenter(ISimpleView view, IMediator mediator)
        : base(view)
    {
        _mediator = mediator;

        View.WithCommand(new SimpleViewCommand(
            GetTermsAsync,
            AdditionChangedAsync,
            SaveAdditionSimpleAsync,
            SaveDescriptionTextAsync,
            DeleteDeliveryTermAsync,
            SaveDeliveryTermAsync));
    }

    private Task<List<DeliveryTerm>> GetTermsAsync()
    {
        return _mediator.Send(new GetDeliveryTerms());
    }

    private async Task AdditionChangedAsync(Domain.Entities.Addition addition)
    {
        if (addition is not null)
        {
            // Loads, with loadSynchronously set, the two navigation properties that the save
            // methods read. A null addition skips loading and sets both cached fields to null.
            await _mediator.Send(new Load<Domain.Entities.Addition>(addition, loadSynchronously: true, x => x.AdditionSimple, x => x.DescriptionText));
        }
        _addition = addition;
        _additionSimple = addition?.AdditionSimple;
    }

    private async Task SaveAdditionSimpleAsync()
    {
        if (await _mediator.Send(new Save(_additionSimple)) > 0)
        {
            _addition.RaisePropertyChanged();
        }
    }

    private async Task SaveDescriptionTextAsync(string rtf, string plain)
    {
        // On the first description save, a new Text is created with a time-ordered version 7 Guid.
        // Its id is copied to the addition's DescriptionTextId before the Save request is sent.
        if (_addition.DescriptionText is null)
        {
            _addition.DescriptionText = new Text { Id = Guid.CreateVersion7() };
            _addition.DescriptionTextId = _addition.DescriptionText.Id;
        }
        _addition.DescriptionText.Rtf = rtf;
        _addition.DescriptionText.Plain = plain;

        if (await _mediator.Send(new Save(_addition.DescriptionText)) > 0)
        {
            _addition.RaisePropertyChanged();
        }
    }

    private Task SaveDeliveryTermAsync(DeliveryTerm term)
    {
        // Only a newly added term is assigned, by name, as the cached simple part's delivery term.
        // Existing terms are saved without changing that value.
        if (term.IsAdded())
        {
            _additionSimple.DeliveryTerm = term.Name;
        }
        return _mediator.Send(new Save(term));
    }

    private Task DeleteDeliveryTermAsync(DeliveryTerm term)
    {
        // Deletion sends a SoftDelete request instead of Save. The cached simple part's delivery
        // term name is not changed here.
        return _mediator.Send(new SoftDelete(term));
    }
}
