/*
 * Backs the cost group settings screen: the constructor gives the view a command whose callbacks
 * load, check permissions, save, delete and test code uniqueness through the mediator.
 * ViewReadyAsync splits the loaded cost groups into project-bound ones, kept here, and general
 * ones, handed to the view for editing. Save and delete act on the view's current and selected
 * rows. ViewReadyAsync must finish before HasWriteRight or CodeExists is called, because both read
 * state that it fills.
 */
namespace Misazo.MeldeVan.Module.Views.Settings.CostGroup
{
    using MediatR;
    using Misazo.MeldeVan.Application.Common.Interfaces;
    using Misazo.MeldeVan.Application.CostGroup.Command;
    using Misazo.MeldeVan.Application.CostGroup.Query;
    using Misazo.MeldeVan.Application.Shared.Command;
    using Misazo.MeldeVan.Application.User.Query;
    using Misazo.MeldeVan.CompositeUI.Presentation;
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Domain.Enums;
    using Misazo.MeldeVan.Module.Properties;

    public class CostGroupPresenter : Presenter<ICostGroupView>
    {
        private Domain.Custom.UserPermission _permission;
        private readonly IUser _user;
        private readonly IMediator _mediator;
        /// <summary>
        /// Cost groups that have a ProjectId. They are never shown in the grid, but CodeExists
        /// still counts them, so a general code cannot clash with a project code.
        /// </summary>
        private List<CostGroup> _projectGroups;

        public CostGroupPresenter(ICostGroupView view, IUser user, IMediator mediator)
            : base(view)
        {
            _user = user;
            _mediator = mediator;

            View.WithCommand(new SettingsCostGroupViewCommand(
                viewReadyAsync: ViewReadyAsync,
                hasWriteRight: HasWriteRight,
                saveAsync: SaveAsync,
                deleteAsync: DeleteAsync,
                codeExists: CodeExists));
        }

        private async Task ViewReadyAsync()
        {
            _permission = await _mediator.Send(new GetUserPermission(_user.Id));
            var costGroups = await _mediator.Send(new GetCostGroups(null, true));
            _projectGroups = costGroups.FindAll(p => p.ProjectId.HasValue);
            View.CostGroups = costGroups.FindAll(p => !p.ProjectId.HasValue);
        }

        private async Task SaveAsync()
        {
            // If no row is current, nothing is sent.
            if (View.CurrentCostGroup != null)
                await _mediator.Send(new Save(View.CurrentCostGroup));
        }

        private async Task DeleteAsync()
        {
            bool present = false;
            // Each selected group is deleted separately. A false result keeps the row and sets the
            // flag. For example, with 3 rows selected and 1 refused, 2 rows are removed and one
            // warning follows the loop.
            foreach (var costGroup in View.SelectedCostGroups)
            {
                if (await _mediator.Send(new DeleteCostGroup(costGroup)))
                    View.CostGroups.Remove(costGroup);
                else
                    present = true;
            }

            if(present)
                View.ShowWarning(Resources.BecauseOfConnectionSomeRowsNotDeleted);

        }

        private bool CodeExists(string code)
        {
            // General groups exclude the row being edited, so keeping its own code passes. Project
            // groups are matched without that exclusion.
            return View.CostGroups.Any(p => p.Code == code && p.Id != View.CurrentCostGroup.Id) || _projectGroups.Any(p => p.Code == code);
        }

        private bool HasWriteRight(Right right)
        {
            return _permission.HasWriteRight(right);
        }
    }
}
