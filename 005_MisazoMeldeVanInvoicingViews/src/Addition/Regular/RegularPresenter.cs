/*
 * Backs the regular-addition view: it wires its private methods into the view's command object and
 * sends each request through MediatR. AdditionChangedAsync must run before the save methods,
 * because it stores the current addition and its AdditionRegular in the two mutable fields that
 * the saves read. Contract standards and groups arrive as arguments instead. Group lookups are
 * scoped to the injected project's id, and the message prefix comes from the current user.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Shared.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Invoicing.Views.Addition.Regular;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

public class RegularPresenter : Presenter<IRegularView>
{
    private readonly Project _project;
    private Domain.Entities.Addition _addition;
    private AdditionRegular _additionRegular;
    private readonly IUser _user;
    private readonly IMediator _mediator;

    public RegularPresenter(Project project, IRegularView view, IUser user, IMediator mediator, LookUpWorkerFactory lookUpWorker) : base(view)
    {
        _project = project;
        _user = user;
        _mediator = mediator;

        // The method groups are passed in the order of the constructor's parameters, so each view
        // call is routed to the matching private method here.
        View.WithCommand(new RegularViewCommand(
            GetContractStandardsAsync,
            AdditionChangedAsync,
            SaveTextAsync,
            UseAdditionGroups,
            SaveAdditionRegularAsync,
            SaveAdditionGroupAsync,
            DeleteAdditionGroupAsync,
            IsGroupNameInUseAsync,
            IsGroupInUseAsync,
            SaveContractStandardAsync,
            DeleteContractStandardAsync,
            IsContractStandardInUseAsync,
            GetMessagePrefix
        ));

        // The lookup-worker factory is applied to the view's worker before the view reports ready.
        View.RunBeforeViewReady(() =>
        {
            lookUpWorker(View.LookUpWorker);
            return Task.CompletedTask;
        });
    }

    private Task<List<ContractStandard>> GetContractStandardsAsync()
    {
        return _mediator.Send(new GetContractStandards());
    }

    private async Task AdditionChangedAsync(Domain.Entities.Addition addition)
    {
        // On a non-null addition, its AdditionRegular and description text are loaded first, then
        // that AdditionRegular's reason and consequence texts. The second load depends on the
        // first having filled AdditionRegular.
        if (addition != null)
        {
            await _mediator.Send(new Load<Domain.Entities.Addition>(addition, true, c => c.AdditionRegular, c => c.DescriptionText));
            await _mediator.Send(new Load<AdditionRegular>(addition.AdditionRegular, true, c => c.ReasonText, c => c.ConsequenceText));
        }

        // A null addition clears both cached fields, so later saves have no addition to work on.
        _addition = addition;
        _additionRegular = addition?.AdditionRegular;
    }

    private async Task SaveTextAsync(Text text)
    {
        // The change notification is raised only when Save reports a count above zero. A save that
        // changes nothing leaves the view untouched.
        if (await _mediator.Send(new Save(text)) > 0)
        {
            _addition.RaisePropertyChanged();
        }
    }

    private bool UseAdditionGroups()
    {
        return _project.UseAdditionGroups;
    }

    private async Task SaveAdditionRegularAsync()
    {
        // Saves the AdditionRegular cached by the last AdditionChangedAsync call, then notifies
        // through the parent addition.
        if (await _mediator.Send(new Save(_additionRegular)) > 0)
        {
            _addition.RaisePropertyChanged();
        }
    }

    private Task SaveContractStandardAsync(ContractStandard contractStandard)
    {
        return _mediator.Send(new Save(contractStandard));
    }

    private Task DeleteContractStandardAsync(ContractStandard contractStandard)
    {
        // Contract standards go through SoftDelete with the entity, while groups go through
        // DeleteAdditionGroup with only their id.
        return _mediator.Send(new SoftDelete(contractStandard));
    }

    private Task<bool> IsContractStandardInUseAsync(ContractStandard contractStandard, AdditionRegular addition)
    {
        // Only the two ids are sent, so the check runs against the standard and regular addition
        // as stored.
        return _mediator.Send(new IsContractStandardInUse(contractStandard.Id, addition.Id));
    }

    private Task SaveAdditionGroupAsync(AdditionGroup group)
    {
        return _mediator.Send(new Save(group));
    }

    private Task DeleteAdditionGroupAsync(AdditionGroup group)
    {
        return _mediator.Send(new Application.Addition.Command.DeleteAdditionGroup(group.Id));
    }

    private Task<bool> IsGroupNameInUseAsync(string name)
    {
        // The name check is scoped to the current project's id, so the same name in another
        // project does not count.
        return _mediator.Send(new IsGroupNameInUse(_project.Id, name));
    }

    private Task<bool> IsGroupInUseAsync(AdditionGroup group, Domain.Entities.Addition addition)
    {
        return _mediator.Send(new IsGroupInUse(_project.Id, addition.Id, group.Id));
    }

    private string GetMessagePrefix()
    {
        return _user.GetMessagePrefix();
    }
}
