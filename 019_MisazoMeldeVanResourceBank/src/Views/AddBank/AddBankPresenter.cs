/*
 * Presenter for a view that manages resource banks and records which resource groups belong to
 * each bank. The constructor gives the view one command object that bundles six callbacks.
 * ViewReadyAsync fills a per-bank cache of group relations, then loads the groups and banks into
 * the view. BankChanged reads that cache to tick the groups of the chosen bank, and
 * SaveResourceGroupBankRelationAsync saves or soft-deletes a relation and updates the cache to
 * match. The cache is filled only here, so ViewReadyAsync has to run before the other callbacks
 * can reflect stored relations.
 */
using MediatR;
using Microsoft.VisualStudio.Threading;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank;

using ResourceBank = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

public class AddBankPresenter : Presenter<IAddBankView>
{
    private readonly IMediator _mediator;
    private readonly JoinableTaskFactory _taskFactory;
    /// <summary>
    /// Relations grouped by ResourceBankId, where each list holds every relation for one bank.
    /// </summary>
    private readonly Dictionary<Guid, List<ResourceGroupBankRelation>> _relations;

    public AddBankPresenter(IAddBankView view, IMediator mediator, JoinableTaskFactory taskFactory) : base(view)
    {
        _mediator = mediator;
        _taskFactory = taskFactory;

        _relations = new Dictionary<Guid, List<ResourceGroupBankRelation>>();
        View.WithCommand(new AddBankViewCommand(ViewReadyAsync, SaveResourceGroupBankRelationAsync, BankChanged, DeleteResourceBanksAsync, IsDoubleName, SaveResourceBankAsync));
    }

    private async Task ViewReadyAsync()
    {
        // Buckets relations by bank: relations for banks A, A and B give two keys, with A holding
        // two entries.
        foreach (var g in await _mediator.Send(new GetResourceGroupBankRelations()))
        {
            if (!_relations.ContainsKey(g.ResourceBankId))
            {
                _relations.Add(g.ResourceBankId, new List<ResourceGroupBankRelation>());
            }
            _relations[g.ResourceBankId].Add(g);
        }

        // Only groups matching this predicate are offered, so groups failing it can never be
        // ticked or linked here.
        View.ResourceGroups = await _mediator.Send(new GetResourceGroups { Predicate = ResourceGroup.IsNotDirectCostAndNotFromPriceRequestExpr });
        View.ResourceBanks = await _mediator.Send(new GetResourceBanks());
    }

    private async Task DeleteResourceBanksAsync(List<ResourceBank> banks)
    {
        bool err = false;
        // A selection holding only the default bank is refused before any confirmation. In a mixed
        // selection the other banks are deleted and the error is shown once afterwards.
        if (banks.Count == 1 && banks[0].IsDefault)
        {
            View.ShowError(Resources.ErrorDeletingDefaultBank);
            return;
        }

        if (View.ShowYesNoWarning(Resources.ConfermResourceDeletion))
        {
            foreach (ResourceBank rb in banks)
            {
                if (!rb.IsDefault)
                {
                    await _mediator.Send(new DeleteResourceBank(rb));
                    // The bank leaves the view list only after its delete is sent. If Send throws,
                    // the loop stops and later banks stay.
                    View.ResourceBanks.Remove(rb);
                }
                else
                {
                    err = true;
                }
            }

            if (err)
            {
                View.ShowError(Resources.ErrorDeletingDefaultBank);
            }
        }
    }

    private async Task SaveResourceBankAsync(ResourceBank rb)
    {
        // A bank whose Id is Guid.Empty is ignored entirely, and nothing is saved.
        if (rb.Id != Guid.Empty)
        {
            // Gives the bank an empty relation list so lookups by its Id in the other callbacks
            // find an entry.
            if (!_relations.ContainsKey(rb.Id))
            {
                _relations.Add(rb.Id, new List<ResourceGroupBankRelation>());
            }
            // Whenever IsDefault was modified on rb, in either direction, every other bank in the
            // view loses its default flag, which keeps at most one default.
            if (rb.IsModified(c => c.IsDefault))
            {
                foreach (var g in View.ResourceBanks)
                {
                    if (g.Id != rb!.Id)
                    {
                        g.IsDefault = false;
                    }
                }
            }
            // The edited bank and all view banks go in one Save, so the cleared default flags
            // persist together with rb.
            var objs = new List<IObjectWithChangeTracker> { rb };
            objs.AddRange(View.ResourceBanks);
            await _mediator.Send(new Save(objs, false));
        }
    }

    private bool IsDoubleName(ResourceBank rb)
    {
        // Blocks the caller until the async name query finishes, because this callback must return
        // a plain bool.
        return _taskFactory.Run(() =>
        {
            return _mediator.Send(new IsResourceBankNameInUse(rb.Id, rb.Name));
        });
    }

    private void BankChanged(ResourceBank resourceBank)
    {
        List<ResourceGroupBankRelation> list = new List<ResourceGroupBankRelation>();
        // A null bank, or one with no cache entry, leaves the list empty, so every group ends up
        // unticked.
        if (resourceBank != null && _relations.TryGetValue(resourceBank.Id, out var relations))
        {
            list = relations;
        }
        foreach (ResourceGroup group in View.ResourceGroups)
        {
            group.Selected = false;
            foreach (ResourceGroupBankRelation rr in list)
            {
                if (rr.ResourceGroupId == group.Id)
                {
                    group.Selected = true;
                    break;
                }
            }
        }
    }

    private async Task SaveResourceGroupBankRelationAsync(ResourceBank bank, ResourceGroup group)
    {
        if (bank == null)
        {
            return;
        }

        // Selected is read as the group's new state: ticked creates a relation and unticked
        // removes one.
        if (group.Selected)
        {
            var rbr = new ResourceGroupBankRelation
            {
                Id = Guid.CreateVersion7(),
                ResourceGroupId = group.Id,
                ResourceBankId = bank.Id
            };
            await _mediator.Send(new Save(rbr, false));
            if (!_relations.ContainsKey(bank.Id))
            {
                _relations.Add(bank.Id, new List<ResourceGroupBankRelation>());
            }
            _relations[bank.Id].Add(rbr);
        }
        else
        {
            // Only the first matching relation is removed, and the method returns at once, because
            // the list cannot keep being enumerated after Remove.
            foreach (ResourceGroupBankRelation rr in _relations[bank.Id])
            {
                if (rr.ResourceGroupId == group.Id)
                {
                    await _mediator.Send(new SoftDelete(rr));
                    _relations[bank.Id].Remove(rr);
                    return;
                }
            }
        }
    }
}
