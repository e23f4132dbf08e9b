/*
 * Backs the general addition view. The presenter gives its private methods to the view as a
 * command, keeps the selected addition and that addition's AdditionNs record, and turns the view's
 * save, delete and lookup calls into MediatR requests. AdditionChangedAsync has to run with a
 * non-null addition before the text and AdditionNs saves, because both use the cached addition to
 * send their change notice. The group queries are limited to the project given at construction.
 */
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral
{
    using Text = Misazo.MeldeVan.Domain.Entities.Text;
    public class NsGeneralPresenter : Presenter<INsGeneralView>
    {
        private readonly Project _project;
        /// <summary>
        /// Holds the current selection. Each AdditionChangedAsync call replaces it, and it becomes
        /// null when the view reports no addition.
        /// </summary>
        private Domain.Entities.Addition _addition;
        private AdditionNs _additionNs;
        private readonly IUser _user;
        private readonly IMediator _mediator;

        /// <summary>
        /// The spec only selects the view variant (NsGeneralFactory); the view gets the presenter's
        /// methods as its command.
        /// </summary>
        public NsGeneralPresenter(AdditionSpec spec, Project project, INsGeneralView view, IUser user, IMediator mediator) : base(view)
        {
            _project = project;
            _user = user;
            _mediator = mediator;
            View.WithCommand(new NsGeneralViewCommand(AdditionChangedAsync, SaveTextAsync, SaveAdditionNsAsync, UseAdditionGroups,
                SaveAdditionGroupAsync, DeleteAdditionGroupAsync, IsGroupNameInUseAsync, IsGroupInUseAsync, GetMessagePrefix));
        }

        private async Task AdditionChangedAsync(Domain.Entities.Addition addition)
        {
            if (addition != null)
            {
                // Loads the AdditionNs and DescriptionText related data onto the addition before
                // it is cached, so the AdditionNs read just below is filled in.
                await _mediator.Send(new Misazo.MeldeVan.Application.Shared.Query.Load<Domain.Entities.Addition>(addition, true,
                    new Expression<Func<Domain.Entities.Addition, object>>[] { c => c.AdditionNs, c => c.DescriptionText }));
            }

            _addition = addition;
            _additionNs = addition?.AdditionNs;
        }

        private async Task SaveTextAsync(Text text)
        {
            // Only a result above zero from the save leads to a refresh; a result of zero leaves
            // the bindings as they are.
            if (await _mediator.Send(new Misazo.MeldeVan.Application.Shared.Command.Save(text, false)) > 0)
            {
                // Passes null instead of a property name, which by the usual change-notification
                // convention marks every property of the addition as changed.
                _addition.RaisePropertyChanged(null);
            }
        }

        private async Task SaveAdditionNsAsync()
        {
            // Does nothing when no addition is selected or the selected addition has no AdditionNs
            // record.
            if (_additionNs != null)
            {
                if (await _mediator.Send(new Misazo.MeldeVan.Application.Shared.Command.Save(_additionNs, false)) > 0)
                {
                    _addition.RaisePropertyChanged(null);
                }
            }
        }

        private bool UseAdditionGroups()
        {
            return _project.UseAdditionGroups;
        }

        private Task SaveAdditionGroupAsync(AdditionGroup group)
        {
            return _mediator.Send(new Misazo.MeldeVan.Application.Shared.Command.Save(group, false));
        }

        private Task DeleteAdditionGroupAsync(AdditionGroup group)
        {
            return _mediator.Send(new Misazo.MeldeVan.Application.Addition.Command.DeleteAdditionGroup(group.Id));
        }

        private Task<bool> IsGroupNameInUseAsync(string name)
        {
            return _mediator.Send(new Misazo.MeldeVan.Application.Addition.Query.IsGroupNameInUse(_project.Id, name));
        }

        private Task<bool> IsGroupInUseAsync(AdditionGroup group, Domain.Entities.Addition addition)
        {
            // Needs a non-null addition, because its Id is read; the query covers only this
            // project.
            return _mediator.Send(new Misazo.MeldeVan.Application.Addition.Query.IsGroupInUse(_project.Id, addition.Id, group.Id));
        }

        private string GetMessagePrefix()
        {
            return _user.GetMessagePrefix();
        }
    }
}
