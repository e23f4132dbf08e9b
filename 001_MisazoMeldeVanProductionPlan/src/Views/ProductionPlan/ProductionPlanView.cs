/*
 * Drives a production plan screen: a grid of plans on top, and tabs below for the focused plan's
 * items, its resource summary, a Gantt schedule and two prognosis views that are created on first
 * use. LoadDataAsync fills the plan list from the command object, and the ProductionPlans setter
 * spreads that list to the schedule, whose storage maps both appointments and resources to the
 * same plans. Edits reach the store through list-changed handlers on the two binding sources,
 * which save the current plan or item. Every bulk change (reordering, deleting, adding items)
 * first switches those events off through RiseListChangeEvents so it is not saved twice, then
 * switches them on and refreshes the grids, schedule and prognosis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Localization;
using DevExpress.XtraScheduler.Services;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.ProductionPlan.Properties;
using Misazo.MeldeVan.ProductionPlan.Views.Prognosis;
using Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan
{
    [Localization("186c5e9d-6008-4174-be88-e9efe3cfb8bc")]
    public partial class ProductionPlanView :UserControlWithProgressBar, IProductionPlanView
    {
        /// <summary>
        /// Restores saved grid layouts; applied in ViewReadyAsync only after the data is loaded and
        /// the columns are configured.
        /// </summary>
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Replaceable through WithCommand; every load, save, delete, print and help call goes
        /// through it.
        /// </summary>
        private IProductionPlanViewCommand _command;

        /// <summary>
        /// Stays false until the first load has finished, so selecting the resource prognosis tab
        /// earlier does not create its view.
        /// </summary>
        private bool _canLoadResPrognosis = false;
        /// <summary>
        /// Set once in ViewReadyAsync from the user's rights; the delete menu lambdas read it on
        /// each use, so they follow the value set after construction.
        /// </summary>
        private bool _canEdit;

        /// <summary>
        /// Both prognosis views are null until their tab is first selected; handlers check for null
        /// before reloading them.
        /// </summary>
        private IResourcesPrognosisView _resProgView;
        private IPrognosisView _prognosisView;
        /// <summary>
        /// Used only by the custom PostNr sort; it is fetched before the first load so the item
        /// grid can sort as soon as data arrives.
        /// </summary>
        private BudgetComparer _budgetComparer;
        /// <summary>
        /// Total number of budgets, compared with the budgets covered by plan items to decide
        /// whether the add-item button shows a warning.
        /// </summary>
        private int BudgetCount { get; set; }

        private List<Misazo.MeldeVan.Domain.Entities.ProductionPlan> ProductionPlans
        {
            // The binding source holds the list itself, so this returns null before the first load
            // and the same instance afterwards.
            get => bindSrcProductionPlan.DataSource as List<Misazo.MeldeVan.Domain.Entities.ProductionPlan>;
            set
            {
                // True only on the first assignment, when the binding source has no list yet.
                var first = ProductionPlans == null;

                bindSrcProductionPlan.DataSource = value;
                // Runs after the new list is bound because it counts the items of that list
                // against BudgetCount.
                CheckAddItemBtn();
                if (first)
                {
                    // Setting the schedule filter start raises editStartDate2_EditValueChanged,
                    // which rebuilds the Gantt data; with no plan start dates Min returns null and
                    // the filter is cleared.
                    editStartDate2.EditValue = value.Where(c => c.StartDate.HasValue).Min(c => c.StartDate);
                    // Later reloads skip this block and keep whatever filter the user has chosen.
                    CalculateGanttScaleAndPrognosis();
                }
            }
        }

        /// <summary>
        /// Null when the list is empty or nothing is focused; callers that dereference it without a
        /// check depend on a focused row.
        /// </summary>
        private Misazo.MeldeVan.Domain.Entities.ProductionPlan CurrentProductionPlan => bindSrcProductionPlan.Current as Misazo.MeldeVan.Domain.Entities.ProductionPlan;
        /// <summary>
        /// Feeds the resource prognosis when it asks for selected plans only, and the plan delete
        /// loop.
        /// </summary>
        private List<Misazo.MeldeVan.Domain.Entities.ProductionPlan> SelectedProductionPlanList => grdvProductionPlan.GetSelectedRows<Misazo.MeldeVan.Domain.Entities.ProductionPlan>();

        private List<Misazo.MeldeVan.Domain.Entities.ProductionPlanItem> ProductionPlanItems
        {
            // Write-only; the item grid and its selection read back through the binding source.
            set => bindSrcProductionPlanItem.DataSource = value;
        }

        private Misazo.MeldeVan.Domain.Entities.ProductionPlanItem CurrentProductionPlanItem
        {
            get => bindSrcProductionPlanItem.Current as Misazo.MeldeVan.Domain.Entities.ProductionPlanItem;
        }
        public List<Misazo.MeldeVan.Domain.Entities.ProductionPlanItem> SelectedProductionPlanItemList => grdvProductionPlanItem.GetSelectedRows<Misazo.MeldeVan.Domain.Entities.ProductionPlanItem>();

        private List<ResourceSummary> ResourceSummaries
        {
            set => bindSrcResourceSummary.DataSource = value;
        }

        /// <summary>
        /// Null when the editor is empty; passed unchanged to the chart print as the range bounds.
        /// </summary>
        private DateTime? FilterStartDate2 => editStartDate2.EditValue as DateTime?;
        private DateTime? FilterEndDate2 => editEndDate2.EditValue as DateTime?;

        private DateTimeScale DateTimeScale
        {
            // The first checked box wins, in the order day, week, month, year, so with day and
            // month both checked this returns Day; with none checked it also falls back to Day.
            get
            {
                if (chkDay.Checked)
                    return DateTimeScale.Day;
                if (chkWeek.Checked)
                    return DateTimeScale.Week;
                if (chkMonth.Checked)
                    return DateTimeScale.Month;
                if (chkYear.Checked)
                    return DateTimeScale.Year;
                return DateTimeScale.Day;
            }
        }

        /// <summary>
        /// Passed to the chart print as the paper-size flag.
        /// </summary>
        private bool A3 => chkA3.Checked;

        private DateTime? ProjectStartDate
        {
            // These write to the toolbar date editors; the values the user then changes go back
            // through editStartDate_EditValueChangedAsync and editEndDate_EditValueChangedAsync.
            set => editStartDate.EditValue = value;
        }

        private DateTime? ProjectEndDate
        {
            set => editEndDate.EditValue = value;
        }

        public void WithCommand(IProductionPlanViewCommand command)
        {
            // Swaps the command after construction; ViewReadyAsync and all handlers read _command
            // at call time, so the new one is used from then on.
            _command = command;
        }

        public ProductionPlanView(ILayoutManager layoutManager, IProductionPlanViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;
            // Must run before any control below is touched, as the designer method creates them.
            InitializeComponent();

            // The menu delete items take the rights check as a lambda because _canEdit is only
            // known after ViewReadyAsync.
            grdvProductionPlan.AddAsyncDeleteMenuItem(() => _canEdit, TryDeleteSelectedPlansAsync);
            grdvProductionPlanItem.AddAsyncDeleteMenuItem(() => _canEdit, TryDeleteSelectedPlanItemsAsync);

            // remove locale dependancy from week number presentation in gantt view, always on monday
            var customHeaderCaptionService = new CustomHeaderCaptionService(schedulerControl1.GetService<IHeaderCaptionService>());
            // The default caption service is wrapped first and only then removed, so the wrapper
            // can still delegate every non-week caption to it.
            schedulerControl1.RemoveService(typeof(IHeaderCaptionService));
            schedulerControl1.AddService(typeof(IHeaderCaptionService), customHeaderCaptionService);

            // Only the size handler needs detaching here; it is attached at the end of
            // ViewReadyAsync.
            Disposed += OnDisposed;
            // Async handlers are attached through helper extensions here, while the list-changed
            // and edit-value handlers wait until ViewReadyAsync so the initial data load does not
            // trigger saves.
            grdvProductionPlan.OnAsyncKeyUp(grdvProductionPlan_KeyUpAsync);
            grdvProductionPlan.OnAsyncFocusedRowObjectChanged(grdvProductionPlan_FocusedRowObjectChangedAsync);
            // The false argument is passed to every bar-item helper call here; its meaning is
            // defined by the helper.
            btnUp.OnAsyncItemClick(btnUp_ItemClickAsync, false);
            btnDown.OnAsyncItemClick(btnDown_ItemClickAsync, false);
            grdvProductionPlanItem.OnAsyncKeyUp(grdvProductionPlanItem_KeyUpAsync);
            grdvProductionPlan.OnAsyncSelectionChanged(grdvProductionPlan_SelectionChangedAsync);
            simplePrint.OnAsyncClick(simplePrint_ClickAsync);
            btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync, false);
            btnAddProductionPlanItem.ItemClick += btnAddProductionPlanItem_ItemClick;
            grdvProductionPlan.FocusedRowChanged += GrdvProductionPlan_FocusedRowChanged;
        }

        private void OnDisposed(object sender, EventArgs e)
        {
            // Detaches the handler attached at the end of ViewReadyAsync.
            schedulerControl1.SizeChanged -= schedulerControl1_SizeChanged;
        }

        /// <summary>
        /// Fits as many schedule rows on a page as the height allows, counting 60 pixels of headers
        /// and 35 per row.
        /// </summary>
        private void schedulerControl1_SizeChanged(object sender, EventArgs e)
        {
            // Example: height 760 gives (760 - 60) / 35 = 20 rows; height 80 gives 0 and height 40
            // a negative value, both clamped to 1 below.
            var heigth = (schedulerControl1.Height - 60) / 35;
            schedulerControl1.ActiveView.ResourcesPerPage = (heigth <= 0) ? 1 : heigth;
        }

        /// <summary>
        /// Commits a task-description edit when the editor loses focus, so the list-changed save
        /// runs without the user moving to another row.
        /// </summary>
        private void repositoryItemTextEdit1_Leave(object sender, EventArgs e)
        {
           grdvProductionPlan.CloseEditor();
           grdvProductionPlan.UpdateCurrentRow();
        }


        protected override async Task ViewReadyAsync()
        {
            // Read before the load so CheckRights and the delete lambdas use the final value.
            _canEdit = _command.CheckRight(Domain.Enums.Right.ProjectProductionPlan);

            // Binds an empty list first so the item grid has a typed source before any plan is
            // focused.
            ProductionPlanItems = new List<ProductionPlanItem>();

            await WithProgressBarAsync(async () =>
            {
                // The comparer is fetched before the plans so the custom PostNr sort has it when
                // items are first shown.
                _budgetComparer = await _command.GetBudgetComparerAsync();
                await LoadDataAsync();
            });

            tabCtrlProductionPlanItem.ReActivateTabs();
            // From here on, selecting the resource prognosis tab may create its view.
            _canLoadResPrognosis = true;

            grdcProductionPlan.AllowDrop = true;
            // Plans are ordered by SequenceNr, and user sorting is turned off so that grid row
            // order always matches the order the up and down buttons swap.
            colSequenceNr.SortOrder = ColumnSortOrder.Ascending;
            grdvProductionPlan.OptionsCustomization.AllowSort = false;
            grdvProductionPlan.OptionsView.ShowGroupPanel = false;
            // CheckRights also calls CheckAddItemBtn, so both buttons reflect the rights and the
            // loaded data.
            CheckRights();
            CheckUpDownButtons();

            _layoutManager.ApplyLayout(grdvProductionPlan);
            _layoutManager.ApplyLayout(grdvProductionPlanItem);
            _layoutManager.ApplyLayout(grdvResourceSummary);

            // Attached only after LoadDataAsync, so binding the first list does not start saves.
            bindSrcProductionPlan.AddingNew += bindSrcProductionPlan_AddingNew;
            bindSrcProductionPlan.OnAsyncListChanged(bindSrcProductionPlan_ListChangedAsync);
            bindSrcProductionPlanItem.OnAsyncListChanged(bindSrcProductionPlanItem_ListChangedAsync);
            editStartDate.OnAsyncEditValueChanged(editStartDate_EditValueChangedAsync);
            editEndDate.OnAsyncEditValueChanged(editEndDate_EditValueChangedAsync);

            var reports = await _command.GetCustomReportsAsync();

            btnPrint.AddCustomReportsMenu(reports, null, t => WithProgressBarAsync(t));
            repositoryItemTextEdit1.Leave += repositoryItemTextEdit1_Leave;

            // Called once directly so the rows per page fit the current size before any resize
            // happens.
            schedulerControl1_SizeChanged(null, null);
            schedulerControl1.SizeChanged += schedulerControl1_SizeChanged;
        }

        public override Task ReloadAsync()
        {
            // Reload only refetches data; unlike RefreshDataAsync it does not recalculate the
            // prognosis explicitly.
            return WithProgressBarAsync(LoadDataAsync);
        }

        private void bindSrcProductionPlan_AddingNew(object sender, AddingNewEventArgs e)
        {
            // Supplies the entity used for the row added by btnAddProductionPlan_ItemClick,
            // instead of letting the binding source construct one.
            e.NewObject = _command.CreateProductionPlan();
        }

        /// <summary>
        /// Saves the current plan on every add or edit and then rebuilds everything that depends on
        /// plan dates; a reset only updates the print buttons.
        /// </summary>
        private async Task bindSrcProductionPlan_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemChanged)
            {
                // Moves the current position to the new row so CurrentProductionPlan below is the
                // plan that was just added.
                if (e.ListChangedType == ListChangedType.ItemAdded)
                    bindSrcProductionPlan.Position = e.NewIndex;

                // List-changed events are switched off while dates are back-filled and the plan
                // saved, so the writes below don't re-enter this handler; they are switched back
                // on before the bindings are reset.
                // Captured before the date back-fill below, so it reflects only the user's edit.
                // The resource prognosis is reloaded only when a start or deadline date actually
                // changed.
                var modifiedDates = CurrentProductionPlan.IsModified(p => p.StartDate, p => p.DeadlineDate);
                RiseListChangeEvents(false);
                try
                {
                    // Back-fills a missing date from the other one, so a plan never has only one
                    // of the two; example: start set and deadline empty gives a one-day bar with
                    // deadline equal to start.
                    if (CurrentProductionPlan.StartDate != null)
                    {
                        if (CurrentProductionPlan.DeadlineDate == null)
                            CurrentProductionPlan.DeadlineDate = CurrentProductionPlan.StartDate;
                    }
                    if (CurrentProductionPlan.DeadlineDate != null)
                    {
                        if (CurrentProductionPlan.StartDate == null)
                            CurrentProductionPlan.StartDate = CurrentProductionPlan.DeadlineDate;
                    }
                    // The Gantt is rebuilt after the save, while events are still off, so the
                    // schedule shows the back-filled dates.
                    await _command.SaveProductionPlanAsync(CurrentProductionPlan);
                    RefreshGant();
                }
                finally
                {
                    RiseListChangeEvents(true);
                }
                // Runs after events are back on, so item rows that show plan-derived values are
                // redrawn.
                bindSrcProductionPlanItem.ResetBindings(false);
                // The filter start is reset to the earliest plan start after each saved edit; this
                // also rebuilds the Gantt through editStartDate2_EditValueChanged.
                editStartDate2.EditValue = ProductionPlans.Where(c => c.StartDate.HasValue).Min(c => c.StartDate);
                CalculateGanttScaleAndPrognosis();

                if (modifiedDates && _resProgView != null)
                {
                    await _resProgView.ReloadDataAsync(false);
                }
            }

            if (e.ListChangedType == ListChangedType.Reset)
            {
                // Both print buttons are enabled only while at least one plan exists.
                btnPrint.Enabled = simplePrint.Enabled = bindSrcProductionPlan.Count > 0;
            }
        }

        /// <summary>
        /// Only edits are saved here; item additions and deletions go through the command directly
        /// with events switched off.
        /// </summary>
        private async Task bindSrcProductionPlanItem_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                RiseListChangeEvents(false);
                try
                {
                    await _command.SaveProductionPlanItemAsync(CurrentProductionPlanItem);
                }
                finally
                {
                    RiseListChangeEvents(true);
                }
            }
        }


        /// <summary>
        /// Keeps each plan's start on or before its deadline; only the two date columns are
        /// checked, and an empty value, which is not a DateTime, is accepted.
        /// </summary>
        private void grdvProductionPlan_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (grdvProductionPlan.FocusedColumn == colStartDate || grdvProductionPlan.FocusedColumn == colDeadlineDate)
            {
                if (e.Value is DateTime val)
                {
                    var pp = CurrentProductionPlan;
                    // Example: deadline on day 10 and a new start on day 12 makes the entry
                    // invalid; if the other date is missing any value is accepted.
                    e.Valid = grdvProductionPlan.FocusedColumn == colStartDate ? 
                        pp.DeadlineDate == null || val <= pp.DeadlineDate.Value : 
                        pp.StartDate == null || val >= pp.StartDate.Value;

                    if (!e.Valid)
                        e.ErrorText = Resources.StartdataAfterDeadline;
                }
            }
        }

        private void grdvProductionPlan_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // Stops the grid from acting on an invalid row itself; the editor error text set in
            // ValidatingEditor is what the user sees.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        private Task grdvProductionPlan_KeyUpAsync(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && _canEdit)
                return TryDeleteSelectedPlansAsync();

            return Task.CompletedTask;
        }

        private async Task grdvProductionPlan_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
        {
            // A negative handle means no data row, for example an empty grid; the item lists are
            // then left as they are.
            if (e.FocusedRowHandle > -1)
            {
                await SelectedProductionPlanChangedAsync();
                // Scrolls the schedule to the focused plan's start, or to the filter start when
                // the plan has no start date.
                schedulerControl1.Start = CurrentProductionPlan?.StartDate ?? editStartDate2.DateTime;
            }

            CheckAddItemBtn();
        }

        private void GrdvProductionPlan_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            CheckUpDownButtons();
        }

        private Task grdvProductionPlan_SelectionChangedAsync(object sender, SelectionChangedEventArgs e)
        {
            // only from prognosis when is created
            if (_resProgView != null)
            {
                return _resProgView.ReloadDataAsync(false);
            }
            
            return Task.CompletedTask;
        }

        private void grdvProductionPlan_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            // Opens the cell editor as soon as a column gets focus, so a single click is enough to
            // start editing.
            grdvProductionPlan.ShowEditor();
        }

        private Task grdvProductionPlanItem_KeyUpAsync(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && _canEdit)
                return TryDeleteSelectedPlanItemsAsync();
            return Task.CompletedTask;
        }

        /// <summary>
        /// PostNr is declared with custom sort mode, so ordering comes from the budget comparer; if
        /// either row has no budget the event stays unhandled and the grid compares the values
        /// itself.
        /// </summary>
        private void grdvProductionPlanItem_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column == colPostNr)
            {
                ProductionPlanItem obj1 = (ProductionPlanItem)e.RowObject1;
                ProductionPlanItem obj2 = (ProductionPlanItem)e.RowObject2;
                if (obj1.Budget != null && obj2.Budget != null)
                {
                    e.Result = _budgetComparer.Compare(obj1.Budget, obj2.Budget);
                    e.Handled = true;
                }
            }
        }

        #region Handlers

        private Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            // Prints all loaded plans, with the focused plan passed as a separate argument.
            return _command.PrintAsync(ProductionPlans, CurrentProductionPlan);
        }

        private Task simplePrint_ClickAsync(object sender, EventArgs e)
        {
            // Every option on the schedule tab is read at click time: the first checked scale, the
            // filter dates, and the dates, percent, corrected-cost and A3 boxes.
            return _command.PrintChartAsync(ProductionPlans, DateTimeScale, FilterStartDate2, FilterEndDate2, chkPrintDates.Checked, chkPrintPercent.Checked, chkPrintCorrCost.Checked, A3);
        }

        /// <summary>
        /// Opens a post selector for the focused plan; the button is enabled only when a row is
        /// focused, as set by CheckAddItemBtn.
        /// </summary>
        private void btnAddProductionPlanItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using var view = _command.GetPostSelectorView(CurrentProductionPlan);
            view.OnAsyncPostsSelected(async (_, args) =>
            {
                // Events stay off while budgets are assigned and items reloaded, so the item list
                // changes are not saved again one by one.
                RiseListChangeEvents(false);
                // Each chosen post becomes a budget line of its id and the task percent picked in
                // the selector.
                var budgetLines = args.Posts.Select(f => new Application.ProductionPlan.Command.BudgetLine(f.Id, f.NewTaskPercent)).ToList();
                await _command.SetBudgetsAsync(CurrentProductionPlan.Id, budgetLines);
                await _command.ReloadPlanItemsAsync(CurrentProductionPlan);
                CheckAddItemBtn();
                RiseListChangeEvents(true);
                // Runs after events are back on; it rebinds the item grid and resource summary
                // from the reloaded plan.
                await SelectedProductionPlanChangedAsync();
                bindSrcProductionPlanItem.ResetBindings(false);
                grdvProductionPlan.RefreshData();
                // The schedule storage is refreshed because plan values shown in the Gantt can
                // change with the new items.
                schedulerStorage1.RefreshData();
                _prognosisView?.CalculatePrognosis(false);
                if (_resProgView != null)
                {
                    // A full reload (true) is used here, unlike the selection and date-change
                    // paths, which pass false.
                    await _resProgView.ReloadDataAsync(true);
                }
            });
            view.Show();
        }

        private Task editStartDate_EditValueChangedAsync(object sender, EventArgs e)
        {
            // Forwards the project start date to the command; this handler is attached only after
            // the first load.
            return _command.ProjectStartDateChangedAsync(editStartDate.EditValue as DateTime?);
        }

        private Task editEndDate_EditValueChangedAsync(object sender, EventArgs e)
        {
            return _command.ProjectEndDateChangedAsync(editEndDate.EditValue as DateTime?);
        }

        /// <summary>
        /// The new row's object comes from bindSrcProductionPlan_AddingNew, and committing it
        /// raises the item-added list change that saves it and moves the position to it.
        /// </summary>
        private void btnAddProductionPlan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any open edit is committed first so it is not lost when the new row is added.
            grdvProductionPlan.CloseEditor();
            grdvProductionPlan.AddNewRow();
            grdvProductionPlan.UpdateCurrentRow();
            bindSrcProductionPlan.ResetBindings(false);
            CheckAddItemBtn();
        }

        /// <summary>
        /// Moves the focused plan one place up by swapping its SequenceNr with the row above; row 0
        /// cannot move up.
        /// </summary>
        private async Task btnUp_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            var view = grdvProductionPlan;
            view.GridControl.Focus();
            var index = view.FocusedRowHandle;
            if (index > 0)
            {
                // Both buttons are disabled during the saves so a second click cannot start an
                // overlapping swap.
                CheckUpDownButtons(true);
                // Swaps SequenceNr between the focused row and the row above it and saves both;
                // list-changed events are off during the swap, so the focused row is not saved a
                // second time by the list-changed handler.
                var cp= (Misazo.MeldeVan.Domain.Entities.ProductionPlan)view.GetRow(index);
                // Example: rows with SequenceNr 1, 2, 3 and focus on index 2 swap the values 3 and
                // 2, so after the refresh the plan sits at index 1, where focus follows it.
                var cp2 = (Misazo.MeldeVan.Domain.Entities.ProductionPlan)view.GetRow(index - 1);
                var sort = cp.SequenceNr;
                var sort2 = cp2.SequenceNr;
                RiseListChangeEvents(false);
                cp.SequenceNr = sort2;
                cp2.SequenceNr = sort;
                RiseListChangeEvents(true);
                await _command.SaveProductionPlanAsync(cp2);
                await _command.SaveProductionPlanAsync(cp);
                RefreshGant();
                view.ClearSelection();
                view.RefreshData();
                view.FocusedRowHandle = index - 1;
                view.SelectRow(view.FocusedRowHandle);
                CheckUpDownButtons();
            }
        }

        /// <summary>
        /// Mirror of the up handler; the range check excludes the last row and the no-row handle
        /// -1.
        /// </summary>
        private async Task btnDown_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            var view = grdvProductionPlan;
            view.GridControl.Focus();
            var index = view.FocusedRowHandle;
            // Example: with 5 rows, index 4 is the last row and cannot move down.
            if ((index > -1) && (index < view.RowCount - 1))
            {
                CheckUpDownButtons(true);
                var cp = (Misazo.MeldeVan.Domain.Entities.ProductionPlan)view.GetRow(index);
                var cp2 = (Misazo.MeldeVan.Domain.Entities.ProductionPlan)view.GetRow(index + 1);
                var sort = cp.SequenceNr;
                var sort2 = cp2.SequenceNr;
                RiseListChangeEvents(false);
                cp.SequenceNr = sort2;
                cp2.SequenceNr = sort;
                RiseListChangeEvents(true);
                await _command.SaveProductionPlanAsync(cp2);
                await _command.SaveProductionPlanAsync(cp);
                RefreshGant();
                view.ClearSelection();
                view.RefreshData();
                view.FocusedRowHandle = index + 1;
                view.SelectRow(view.FocusedRowHandle);
                CheckUpDownButtons();
            }
        }

        #endregion

        #region Scheduler
        /// <summary>
        /// Each box toggles one Gantt scale by its position in the designer's scale list: year 0,
        /// month 2, week 3, day 4; quarter, hour and 15-minute are disabled there and no box
        /// toggles them.
        /// </summary>
        private void chkDay_CheckedChanged(object sender, EventArgs e)
        {
            var day = (schedulerControl1.ActiveView as GanttView).Scales[4];
            // The sender check also covers a call with another sender, which then disables the
            // scale.
            day.Enabled = (sender is DevExpress.XtraEditors.CheckEdit checkEdit) && checkEdit.Checked;
        }
        
        private void chkWeek_CheckedChanged(object sender, EventArgs e)
        {
            var week = (schedulerControl1.ActiveView as GanttView).Scales[3];
            week.Enabled = (sender is DevExpress.XtraEditors.CheckEdit checkEdit) && checkEdit.Checked;
        }

        private void chkMonth_CheckedChanged(object sender, EventArgs e)
        {
            var month = (schedulerControl1.ActiveView as GanttView).Scales[2];
            month.Enabled = (sender is DevExpress.XtraEditors.CheckEdit checkEdit) && checkEdit.Checked;
        }

        private void chkYear_CheckedChanged(object sender, EventArgs e)
        {
            var year = (schedulerControl1.ActiveView as GanttView).Scales[0];
            year.Enabled = (sender is DevExpress.XtraEditors.CheckEdit checkEdit) && checkEdit.Checked;
        }

        /// <summary>
        /// Cancels every view change, so the active view stays the Gantt view the scale handlers
        /// and CalculateGanttScaleAndPrognosis cast to.
        /// </summary>
        private void schedulerControl1_ActiveViewChanging(object sender, ActiveViewChangingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Either filter date change rebuilds the Gantt data from the filtered plan list.
        /// </summary>
        private void editStartDate2_EditValueChanged(object sender, EventArgs e)
        {
            RefreshGant();
        }

        private void editEndDate2_EditValueChanged(object sender, EventArgs e)
        {
            RefreshGant();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            _command.ShowHelp(HelpChapters.ProductionPlan);
        }

        /// <summary>
        /// Only the button whose tag is Help opens a chapter, chosen by the active tab; the two
        /// prognosis tabs have no case and open nothing.
        /// </summary>
        private void tabCtrlProductionPlanItem_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            if (e.Button.Tag.ToString() == "Help")
            {
                var page = e.ActivePage as XtraTabPage;
                switch (page?.Name)
                {
                    case nameof(xtraTabPage1):
                        _command.ShowHelp(HelpChapters.ProductionPlanPost);
                        break;
                    case nameof(xtraTabPage2):
                        _command.ShowHelp(HelpChapters.ProductionPlanResourcesSummary);
                        break;
                    case nameof(xtraTabPage3):
                        _command.ShowHelp(HelpChapters.ProductionPlanSchedule);
                        break;
                }
            }
        }
        #endregion

        #region
        private void grdvProductionPlanItem_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            grdvProductionPlanItem.ShowEditor();
        }

        /// <summary>
        /// Opens the editor whenever the focused item row changes, matching the column handler
        /// above.
        /// </summary>
        private void grdvProductionPlanItem_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            grdvProductionPlanItem.ShowEditor();
        }

        /// <summary>
        /// Creates each prognosis view once, on the first visit to its tab, and keeps it for later
        /// visits.
        /// </summary>
        private void tabCtrlProductionPlanItem_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == tabPrognosis)
            {
                if (_prognosisView == null)
                {
                    _prognosisView = _command.GetPrognosisView();
                    // The prognosis view pulls plans through this callback, so it always sees the
                    // list currently bound to the grid.
                    _prognosisView.GetProductionPlans += () => ProductionPlans;
                    _prognosisView.Dock = System.Windows.Forms.DockStyle.Fill;
                    tabPrognosis.Controls.Add((Control)_prognosisView);
                    _prognosisView.CalculatePrognosis(true);
                }
            }
            else if (e.Page == tabResourcePrognose)
            {
                // Before the first load finishes the tab stays empty; a later visit creates the
                // view once the flag is set.
                if (_canLoadResPrognosis && _resProgView==null)
                {
                    _resProgView = _command.GetResPrognosisView();
                    // The view asks for either the selected plans or all plans, which is why
                    // selection changes reload it.
                    _resProgView.GetProductionPlans += (selected) => selected ? SelectedProductionPlanList : ProductionPlans;
                    _resProgView.Dock = DockStyle.Fill;
                    tabResourcePrognose.Controls.Add((Control)_resProgView);
                }
            }
        }       
        #endregion

        /// <summary>
        /// BudgetCount is loaded before the plans because the ProductionPlans setter runs
        /// CheckAddItemBtn, which compares against it.
        /// </summary>
        private async Task LoadDataAsync()
        {
            BudgetCount = await _command.GetBudgetsCountAsync();
            ProductionPlans = await _command.GetProductionPlansAsync();
            ProjectStartDate = await _command.GetProjectStartDateAsync();
            ProjectEndDate = await _command.GetProjectEndDateAsync();
        }

        /// <summary>
        /// Recalculates an existing prognosis and sizes the year and month scales so the whole plan
        /// span fits the scheduler width.
        /// </summary>
        private void CalculateGanttScaleAndPrognosis()
        {
            if (ProductionPlans != null)
            {
                var start = ProductionPlans.Where(c => c.StartDate.HasValue).Min(c => c.StartDate);
                var end = ProductionPlans.Where(c => c.DeadlineDate.HasValue).Max(c => c.DeadlineDate);
                _prognosisView?.CalculatePrognosis(true);

                if (start.HasValue && end.HasValue)
                {
                    // Counts calendar years inclusively; example: plans from year Y to year Y+2
                    // give 3 years, so on a 900-pixel scheduler a year is 300 pixels and a month
                    // 900 / 36 = 25, using integer division.
                    var years = end.Value.Year - start.Value.Year + 1;
                    (schedulerControl1.ActiveView as GanttView).Scales[0].Width = schedulerControl1.Width / (years);
                    (schedulerControl1.ActiveView as GanttView).Scales[2].Width = schedulerControl1.Width / (years * 12);
                }
            }
        }

        /// <summary>
        /// Toggles both binding sources together, so switching off during a bulk change also
        /// silences item saves.
        /// </summary>
        public void RiseListChangeEvents(bool raise)
        {
            bindSrcProductionPlan.RaiseListChangedEvents = raise;
            bindSrcProductionPlanItem.RaiseListChangedEvents = raise;
        }

        private void RefreshGant()
        {
            // The filtered list is assigned to both appointments and resources; with the designer
            // mappings, each plan becomes its own schedule row holding one bar.
            var pp = GetProductionPlanListBySchedulerFilter();
            schedulerStorage1.Appointments.DataSource = pp;
            schedulerStorage1.Resources.DataSource = pp;
        }


        public async Task RefreshDataAsync()
        {
            // Unlike ReloadAsync, this also recalculates an existing prognosis afterwards.
            await WithProgressBarAsync(LoadDataAsync);
            _prognosisView?.CalculatePrognosis(false);
        }

        private async Task TryDeleteSelectedPlansAsync()
        {
            // Nothing is deleted unless the user confirms the warning.
            if (ShowYesNoWarning(Resources.DeleteSelectedRows))
            {
                RiseListChangeEvents(false);

                // The selected rows are read once into a list before the loop, so removing plans
                // from ProductionPlans does not disturb the enumeration.
                foreach (var plan in SelectedProductionPlanList)
                {
                    await _command.DeleteProductionPlanAsync(plan);

                     ProductionPlans.Remove(plan);
                }
                RefreshGant();
                RiseListChangeEvents(true);
                bindSrcProductionPlan.ResetBindings(false);
                grdvProductionPlan.ClearSelection();
                grdvProductionPlan.RefreshData();
                // Rebinds items and resource summary for whatever row is current after the
                // deletion, or empty lists when none is.
                await SelectedProductionPlanChangedAsync();
                grdvProductionPlanItem.RefreshData();
                CheckAddItemBtn();
                CheckUpDownButtons();
                // Recomputes the scale widths and prognosis from the remaining plans.
                CalculateGanttScaleAndPrognosis();
            }
        }

        private async Task SelectedProductionPlanChangedAsync()
        {
            var cp = CurrentProductionPlan;
            // A plan that is missing or only added and not yet stored gets empty item and summary
            // lists instead of a summary fetched from the command.
            if (cp != null && !cp.IsAdded())
            {
                // The grid is bound to a copy of the plan's item collection.
                ProductionPlanItems = cp.ProductionPlanItem.ToList();
                ResourceSummaries = await _command.GetProductionPlanResourceSummaryAsync(cp);
            }
            else
            {
                ProductionPlanItems = new List<ProductionPlanItem>();
                ResourceSummaries = new List<ResourceSummary>();
            }
        }

        private async Task TryDeleteSelectedPlanItemsAsync()
        {
            if (ShowYesNoWarning(Resources.DeleteSelectedRows))
            {
                RiseListChangeEvents(false);
                foreach (var item in SelectedProductionPlanItemList)
                {
                    // An item is removed from the plan's collection only when the command reports
                    // the delete as done.
                    if (await _command.DeleteProductionPlanItemAsync(item))
                        CurrentProductionPlan.ProductionPlanItem.Remove(item);
                }
                await _command.ReloadPlanItemsAsync(CurrentProductionPlan);
                // Rebinds the item grid directly to the reloaded collection of the current plan.
                ProductionPlanItems = CurrentProductionPlan.ProductionPlanItem;
                RiseListChangeEvents(true);
                grdvProductionPlanItem.ClearSelection();
                grdvProductionPlanItem.RefreshData();
                grdvProductionPlan.RefreshData();
                CheckAddItemBtn();
            }
        }

        /// <summary>
        /// Keeps plans whose bar overlaps the filter range: deadline on or after the filter start
        /// and start on or before the filter end.
        /// </summary>
        private List<Misazo.MeldeVan.Domain.Entities.ProductionPlan> GetProductionPlanListBySchedulerFilter()
        {
            var pp = ProductionPlans;
            if (editStartDate2.EditValue != null)
            {
                // Lifted comparisons with a null date are false, so plans lacking a deadline drop
                // out when a start filter is set, and plans lacking a start drop out under an end
                // filter.
                pp = pp.FindAll(c => c.DeadlineDate >= editStartDate2.DateTime);
            }
            if (editEndDate2.EditValue != null)
            {
                pp = pp.FindAll(c => c.StartDate <= editEndDate2.DateTime);
            }
            // With no filter set this is the same list instance as ProductionPlans, not a copy.
            return pp;
        }

        private void CheckRights()
        {
            btnAddProductionPlan.Enabled = _canEdit;
            grdvProductionPlan.OptionsBehavior.Editable = _canEdit;
            grdvProductionPlanItem.OptionsBehavior.Editable = _canEdit;
            grdvResourceSummary.OptionsBehavior.Editable = _canEdit;
            // Without edit rights the whole schedule control is disabled, not only its editing.
            schedulerControl1.Enabled =  _canEdit;
            CheckAddItemBtn();
        }

        private void CheckAddItemBtn()
        {
            // Adding items needs both edit rights and a focused plan row.
            btnAddProductionPlanItem.Enabled = _canEdit && !(grdvProductionPlan.FocusedRowHandle < 0);

            // Counts distinct budgets used by items of all plans, skipping items whose budget has
            // an addition; items without a budget pass the filter.
            var count = ProductionPlans?.SelectMany(p => p.ProductionPlanItem.Where(item => item.Budget?.AdditionId == null)
                .Select(item => item.BudgetId)).Distinct().Count() ?? 0;
            // Example: BudgetCount 10 with items covering 8 distinct budgets shows the warning
            // icon and tooltip; 10 or more clears them.
            if (count < BudgetCount)
            {
                btnAddProductionPlanItem.ImageOptions.Image = Images.Properties.Resources.warning_16x16;
                btnAddProductionPlanItem.SuperTip = new SuperToolTip();
                btnAddProductionPlanItem.SuperTip.Items.Add(new ToolTipItem() { Text = Resources.PostsNotInTasks });
            }
            else
            {
                btnAddProductionPlanItem.ImageOptions.Image = null;
                btnAddProductionPlanItem.SuperTip = null;
            }
        }
        /// <summary>
        /// The disable flag turns both buttons off during a swap; otherwise up needs a row above
        /// and down a row below.
        /// </summary>
        private void CheckUpDownButtons(bool disable = false)
        {
            btnUp.Enabled = !disable && grdvProductionPlan.FocusedRowHandle > 0;
            // Example: with 5 rows and focus on index 4, down is disabled and up enabled.
            btnDown.Enabled = !disable && grdvProductionPlan.FocusedRowHandle >= 0 && grdvProductionPlan.FocusedRowHandle < grdvProductionPlan.RowCount - 1;
        }

        #region GanttChart-a prilagodjene funkcionalnosti
        /// <summary>
        /// Wraps the scheduler's caption service so that week-scale headers show a week number
        /// computed by the WeekNumber extension on the interval start date.
        /// </summary>
        public class CustomHeaderCaptionService : HeaderCaptionServiceWrapper
        {
            public CustomHeaderCaptionService(IHeaderCaptionService service)
                    : base(service)
            {

            }

            // Override a method in order to display the required captions in a header.
            public override string GetTimeScaleHeaderCaption(DevExpress.XtraScheduler.Drawing.TimeScaleHeader header)
            {
                // Only week-scale headers are replaced; every other scale keeps the wrapped
                // service's caption.
                if (header.Scale is TimeScaleWeek)
                    return header.Interval.Start.Date.WeekNumber().ToString();
                return base.GetTimeScaleHeaderCaption(header);
            }
        }
        #endregion
    }
}
