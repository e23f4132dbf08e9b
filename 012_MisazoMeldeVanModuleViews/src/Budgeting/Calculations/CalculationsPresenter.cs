/*
 * Presents a budget's calculations by wiring the view's command callbacks to mediator requests,
 * clipboard transfers and cross-view events. The view reports readiness, budget changes and
 * addition changes, which set the shared _budget and _addition fields. Most later actions read
 * those fields. Operations that create, save or paste calculations send a request and may publish
 * ReloadResourceBankArgs. Group changes publish CalculationGroupModifiedArgs. Incoming
 * AddResourceToBudgetArgs and CalculationGroupModifiedArgs events are handled by subscriptions
 * that live as long as the view.
 */
using DevExpress.XtraGrid.Views.Grid;
using MediatR;
#pragma warning disable IDE0005 // Using directive is unnecessary
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Domain.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using System;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using static Misazo.MeldeVan.Domain.Entities.CalculationGroup;
using Microsoft.VisualStudio.Threading;
using Misazo.MeldeVan.Infrastructure.EventTopics;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Calculations
{
    #nullable enable

    public class CalculationsPresenter : Presenter<ICalculationsView>
    {
        private readonly Project _project;
        private readonly IEventAggregator _events;
        private readonly IClipboard _clipboard;
        private readonly IUser _user;
        /// <summary>
        /// Stays null until the view reports a budget through BudgetChangedAsync, and copy, paste
        /// and add actions depend on it.
        /// </summary>
        private Budget? _budget;
        private Addition? _addition;
        private readonly IMediator _mediator;
        /// <summary>
        /// May arrive null from the caller, in which case ViewReadyAsync fetches it. The
        /// right-check callbacks use it with a null-forgiving operator, so they assume the view is
        /// ready before they are called.
        /// </summary>
        private UserPermission? _permission;


        public CalculationsPresenter(Project project, Addition? addition, UserPermission? userPermission, ICalculationsView view, IClipboard clipboard, 
                                     IUser user, IEventAggregator events, IMediator mediator)
                                    : base(view)
        {
            _project = project;
            _addition = addition;
            _events = events;
            _clipboard = clipboard;
            _user = user;
            _mediator = mediator;
            _permission = userPermission;
            // Binding the subscriptions to the view's disposal ends event handling when the view
            // goes away.
            View.DisposeWith(
                events.SubscribeTask<AddResourceToBudgetArgs>(AddResourceToBudgetAsync),
                events.SubscribeTask<CalculationGroupModifiedArgs>(CalculationGroupModifiedAsync)
            );

            View.WithCommand(new CalculationsViewCommand(
                                        viewReadyAsync: ViewReadyAsync,
                                        getBudget: () => _budget,
                                        getProject: () => _project,
                                        budgetChangedAsync: BudgetChangedAsync,
                                        additionChanged: AdditionChanged,
                                        deleteCalculationGroupAsync: DeleteCalculationGroupAsync,
                                        saveCalculationGroupAsync: SaveCalculationGroupAsync,
                                        addCalculationsAsync: (keys, prev) => AddCalculationsAsync(keys, prev),
                                        saveCalculationAsync: SaveCalculationAsync,
                                        deleteCalculationsAsync: DeleteCalculationsAsync,
                                        pasteCalculationsAsync: PasteCalculationsAsync,
                                        pasteCalculationsToAsync: PasteCalculationsToAsync,
                                        copySpecificCalculations: CopySpecificCalculations,
                                        copyCalculations: CopyCalculations,
                                        getClipboardCalculations: () => _clipboard.GetCalculations(),
                                        loadPeripheryAsync: LoadPeripheryAsync,
                                        hasWriteRight: r => _permission!.HasWriteRight(r),
                                        hasReadRight: r => _permission!.HasReadRight(r),
                                        isBudgetLocked: () => _addition == null && _project.IsBudgetLocked
                                   ));
        }

        private async Task ViewReadyAsync()
        {
            if (_permission == null)
            {
                _permission = await _mediator.Send(new GetUserPermission(_user.Id, _project.Id));
            }
            // Groups are loaded before the resource tree, so the group list is populated first.
            await LoadPeripheryAsync();
        }

        private Task BudgetChangedAsync(Budget? budget)
        {
            _budget = budget;
            return budget is null ? Task.CompletedTask : FillBudgetAsync(budget);
        }

        // Do not rely on Budget.IsGlobal as the budget might not be filled on some datasources
        // instead use Addition == null as a flag
        private void AdditionChanged(Addition? addition)
        {
            _addition = addition;
        }

        private async Task LoadPeripheryAsync()
        {
            await LoadCalculationGroupsAsync();
            View.ResourceTree = await GetResourceTreeAsync();
        }

        private Task<ResourceTree> GetResourceTreeAsync()
        {
            return _mediator.Send(new GetResourceTree(_project.Id)
            {
                OnlyActive = true,
                WithDirectCost = true
            });
        }

        private async Task LoadCalculationGroupsAsync()
        {
            // Prepending twice puts "all calculations" first and "without group" second. For
            // example, fetched groups [A, B] become [All, WoGroup, A, B].
            var groups = (await _mediator.Send(new GetCalculationGroups()))
                .Prepend(new CalculationGroup { Name = Properties.Resources.ShowCalcsWOGroup, Id = WoGroupId, IsPredefined = true })
                .Prepend(new CalculationGroup { Name = Properties.Resources.ShowAllCalculations, Id = AllCalculationsId, IsPredefined = true })
                .ToList();

            // Every entry except the root gets All as its parent, so the view sees a one-level
            // tree. In the example, WoGroup, A and B each have ParentId set to AllCalculationsId.
            foreach (var group in groups.Where(group => group.Id != AllCalculationsId))
            {
                group.ParentId = AllCalculationsId;
            }

            View.CalculationGroups = groups;
        }

        private async Task<bool> DeleteCalculationGroupAsync(CalculationGroup group)
        {
            var success = await _mediator.Send(new DeleteCalculationGroup(group));
            if (success)
            {
                // The event is published only on success, so other listeners do not reload groups
                // after a failed delete.
                _events.Publish(new CalculationGroupModifiedArgs { ProjectId = _project.Id });
            }

            return success;
        }

        private async Task SaveCalculationGroupAsync(CalculationGroup group)
        {
            // The two synthetic groups built in LoadCalculationGroupsAsync are marked predefined,
            // and this check stops them from ever being saved.
            if (group.IsPredefined)
            {
                return;
            }

            await _mediator.Send(new Save(group));
            _events.Publish(new CalculationGroupModifiedArgs { ProjectId = _project.Id });
        }

        private async Task<Calculation?> AddCalculationsAsync(Guid[] keys, Calculation? prev, bool skipRelated = false)
        {
            // The tree is refreshed first so the create request resolves the given keys against
            // the current active resources. New calculations go into the group currently selected
            // in the view.
            View.ResourceTree = await GetResourceTreeAsync();
            var result = await _mediator.Send(new CreateCalculations(View.ResourceTree, keys, prev, skipRelated, _budget,
                                                _project, View.CurrentCalculationGroup));
            _events.Publish(new ReloadResourceBankArgs());
            return result;
        }

        private async Task SaveCalculationAsync(Calculation? calculation)
        {
            var result = await _mediator.Send(new SaveCalculation(calculation, _budget, _project));

            if (result.ReloadResourceBank)
            {
                _events.Publish(new ReloadResourceBankArgs());
            }
        }

        private async Task<bool> DeleteCalculationsAsync(List<Calculation> list)
        {
            // Both error results show a message and return false, and any other result counts as
            // success.
            switch (await _mediator.Send(new DeleteCalculations(list, _budget, _project)))
            {
                case DeleteCalculationsResult.CannotDeleteTenderCalculations:
                    View.ShowError(Properties.Resources.CannotDeleteTenderCalculations);
                    break;
                case DeleteCalculationsResult.ErrorDeletingCalculation:
                    View.ShowError(Properties.Resources.ErrorDeletingCalculation);
                    break;
                default:
                    return true;
            }

            return false;
        }

        private async Task PasteCalculationsToAsync(List<Budget> list)
        {
            var calculations = _clipboard.GetCalculations();
            // Pasting an empty or missing clipboard returns before any request is sent.
            if (calculations is null || !calculations.Any())
            {
                return;
            }

            View.ResourceTree = await GetResourceTreeAsync();

            //Do not paste into "Price request budgets" or "Locked budgets"
            var budgets = list.FindAll(p => p.CanBePriced &&
                                            !p.IsInvoiced &&
                                            !p.IsCostLocked);

            // The inactive-resource warning is asked once for all target budgets. Answering No
            // cancels the whole paste.
            var resources = await _mediator.Send(new GetPotentialDisabledProjectResources(_project.Id) {
                Calculations = calculations
            });

            if (resources is not null && resources.Count > 0)
            {
                YesNoWarningMemo dialog = new()
                {
                    Warning = Properties.Resources.CopiedResourcesNotActive,
                    Memo = string.Join(Environment.NewLine, resources.Select(p => p.Name))
                };

                if (dialog.Show() == DialogResult.No) return;
            }

            bool reloadResBank = false;
            foreach (var budget in budgets)
            {
                // Each target budget's calculations are loaded before pasting into it. The null
                // group means pasted items get no calculation group.
                await FillBudgetAsync(budget);
                var pasteResult = await _mediator.Send(new PasteCalculations(View.ResourceTree, budget, _project, calculations, null));
                if (pasteResult.ReloadResourceBank)
                {
                    reloadResBank = true;
                }
            }

            // Several budgets may each ask for a reload, but only one event is published.
            if (reloadResBank)
            {
                _events.Publish(new ReloadResourceBankArgs());
            }
        }

        private async Task PasteCalculationsAsync()
        {
            View.ResourceTree = await GetResourceTreeAsync();

            List<Calculation>? calculations = _clipboard.GetCalculations();
            var resources = await _mediator.Send(new GetPotentialDisabledProjectResources(_project.Id) {
                Calculations = calculations
            });

            if (resources is not null && resources.Count > 0)
            {
                YesNoWarningMemo dialog = new()
                {
                    Warning = Properties.Resources.CopiedResourcesNotActive,
                    Memo = string.Join(Environment.NewLine, resources.Select(p => p.Name))
                };

                if (dialog.Show() == DialogResult.No) return;
            }

            var result = await _mediator.Send(new PasteCalculations(View.ResourceTree, _budget, _project, calculations, View.CurrentCalculationGroup));
            if (result.ReloadResourceBank)
            {
                _events.Publish(new ReloadResourceBankArgs());
            }
        }

        private void CopySpecificCalculations(List<Calculation> list)
        {
            if (_budget is null || list.Count == 0)
            {
                return;
            }

            var keys = list.Select(p => p.Id).ToArray();
            // Re-reads from the budget so the clipboard holds the budget's own instances. It also
            // adds direct children of the selection, one level only. For example, selecting 1
            // where 2 has parent 1 and 3 has parent 2 copies 1 and 2.
            list = _budget.Calculation.FindAll(p => keys.Contains(p.Id) || (p.ParentId.HasValue && keys.Contains(p.ParentId.Value)));

            //If copying a tender calculation - show a warning
            if (list.Any(p => p.IsPriceRequest) && !View.ShowYesNoWarning(Properties.Resources.DoCopyTenderCalcs))
            {
                list = list.FindAll(p => !p.IsPriceRequest);
            }

            _clipboard.SetCalculations(list);
        }

        private void CopyCalculations()
        {
            if (_budget is null)
            {
                return;
            }

            var list = _budget.Calculation.ToList();

            //If copying tender calculation - show a warning
            if (list.Any(p => p.IsPriceRequest) && !View.ShowYesNoWarning(Properties.Resources.DoCopyTenderCalcs))
            {
                list = list.FindAll(p => !p.IsPriceRequest);
            }

            _clipboard.SetCalculations(list);
        }

        private Task FillBudgetAsync(Budget budget)
        {
            return _mediator.Send(new LoadCalculations(budget));
        }

        private async Task AddResourceToBudgetAsync(AddResourceToBudgetArgs args)
        {
            // The event is handled only when it targets this project and this addition, where null
            // matches null, and a budget is loaded. The budget must also belong to an addition, or
            // be priceable, not cost-locked and without an expired revision.
            if (args.ProjectId == _project.Id && args.AdditionId == _addition?.Id && _budget is not null &&
                (_budget.AdditionId.HasValue || (_budget.CanBePriced && !_budget.IsCostLocked && !_budget.ExpiredRevNr.HasValue)))
            {
                // Change events are suspended while resources are added. The finally block turns
                // them back on even if the add throws.
                View.RaiseChangeEventsLocal(false);

                try
                {
                    await AddCalculationsAsync(args.ResourceIds, null, args.SkipRelated);
                }
                finally
                {
                    View.RaiseChangeEventsLocal(true);
                }
                // Filtering and the change notification run once after the whole batch rather than
                // for each added calculation.
                View.FilterCalculations();
                View.FireCalculationsChanged();
            }
        }

        private Task CalculationGroupModifiedAsync(CalculationGroupModifiedArgs args)
        {
            return args.ProjectId == _project.Id ? Task.CompletedTask : LoadCalculationGroupsAsync();
        }
    }
}
