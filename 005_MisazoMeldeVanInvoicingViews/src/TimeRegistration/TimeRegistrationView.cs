/*
 * Shows time work records in a master-detail grid, where each top-level record can expand into its
 * child records, and handles adding, editing, validating, saving, deleting, printing, exporting
 * and syncing them. All data comes from the injected command. LoadDataAsync fills the lookup lists
 * and settings, then FilterChangedAsync refills the work units and the records for the toolbar's
 * date and project filter; ViewReadyAsync and ReloadAsync both run them in that order. ShownEditor
 * narrows each lookup editor to fit the row being edited. Child rows live in per-parent binding
 * sources kept in _bindingSources, which row validation refreshes after each save. The filter
 * handlers are attached only after the first load, so the default dates set in the constructor do
 * not start a reload of their own.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Images;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Localization;
using static Misazo.MeldeVan.Infrastructure.Constants.FileFilters;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration
{
    [Localization("b00452d8-a157-41de-8e11-11a1f14660f0")]
    public partial class TimeRegistrationView : UserControlWithProgressBar, ITimeRegistrationView
    {
        #region Fields

        /// <summary>
        /// Applies saved layouts to both grid views once the view is ready.
        /// </summary>
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Every data access and action goes through this command. It is not readonly because
        /// WithCommand can replace it after construction.
        /// </summary>
        private ITimeRegistrationViewCommand _command;

        #endregion Fields

        #region Constructors

        public TimeRegistrationView (ILayoutManager layoutManager, ITimeRegistrationViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            // Creates every control used below, so it has to run before any of the wiring that
            // follows.
            InitializeComponent();

            riGridLookUpProjectFilter.AddClearButton();
            // Lets a typed time of day keep the date of the row's start; see
            // rpiEditWorktimeFrom2_ParseEditValue.
            rpiEditWorktimeFrom2.ParseEditValue += rpiEditWorktimeFrom2_ParseEditValue;

            // The main view's delete menu runs the same confirm-and-delete routine as the Delete
            // key.
            grdvTimework.AddAsyncDeleteMenuItem(TryDeleteSelectedTimeWorksAsync);
            // The designer sets SortMode to Custom on the two work-unit columns, so they sort only
            // through this handler.
            grdvTimework.CustomColumnSort += grdvTimework_CustomColumnSort;

            btnExport.SuperTip = new SuperToolTip();
            btnExport.SuperTip.Items.Add(new ToolTipItem { Text = Properties.Resources.ExportToXlsx });

            // Cost groups tied to a project show the project icon in the lookup popup; the rest
            // show none.
            gridView5.ApplyIconForRowIndicator<CostGroup>(p => !p.ProjectId.HasValue ? null : Misazo.MeldeVan.Images.Properties.Resources.project_16x16);

            // Both views share one validator, which tells them apart by ParentView.
            grdvChildTimework.OnAsyncValidateRow(grdvTimework_ValidateRowAsync);
            grdvTimework.OnAsyncValidateRow(grdvTimework_ValidateRowAsync);

            grdvChildTimework.OnAsyncKeyUp(grdvTimework_KeyUpAsyncAsync);
            grdvTimework.OnAsyncKeyUp(grdvTimework_KeyUpAsyncAsync);

            btnSyncWithSmartDok.OnAsyncItemClick(btnSyncWithSmartDok_ItemClickAsync, false);
            btnSyncWithDitio.OnAsyncItemClick(btnSyncWithDitio_ItemClickAsync, false);

            // The default filter runs from the first of the current month at 00:00:00 to the end
            // of today. For example, on the 15th it covers the 1st 00:00:00 through the 15th
            // 23:59:59.
            editWorktimeFrom.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            editWorktimeTo.EditValue = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Later calls use the new command; handlers wired in ViewReadyAsync keep calling through
        /// _command, so they pick it up as well.
        /// </summary>
        public void WithCommand (ITimeRegistrationViewCommand command)
        {
            _command = command;
        }

        #region Binding Sources

        /// <summary>
        /// Before the first load, the designer's DataSource is a type rather than a list, so this
        /// getter returns null.
        /// </summary>
        private List<Timework> Timeworks
        {
            get => bindSrcTimework.DataSource as List<Timework>;
            set => bindSrcTimework.DataSource = value;
        }

        /// <summary>
        /// Reads the focused view, which may be an expanded child view, so the result can be a
        /// child row. It is null when that view has no data source, and the cast throws if the data
        /// source is anything but a BindingSource.
        /// </summary>
        private Timework CurrentTimework => (BindingSource)grdcTimework.FocusedView.DataSource is { } bindingSource ? (Timework)bindingSource.Current : null;

        /// <summary>
        /// Both views allow multi-select, so this can return several rows from whichever view has
        /// focus.
        /// </summary>
        private List<Timework> SelectedTimeWorks => ((GridView)grdcTimework.FocusedView).GetSelectedRows<Timework>();

        private List<ProjectLookupItem> Projects
        {
            get => bindSrcProject.DataSource as List<ProjectLookupItem>;
            set => bindSrcProject.DataSource = value;
        }

        /// <summary>
        /// The getter returns the code-sorted list. The setter needs a non-null value and builds
        /// two orders: units without a MachineId first (false sorts before true), then by Code for
        /// the code lookup and by Name for the name lookup. Example: worker "B", machine "A",
        /// worker "C" gives the code order B, C, A.
        /// </summary>
        private List<WorkUnit> WorkUnits
        {
            get => bindSrcWorkUnit.DataSource as List<WorkUnit>;
            set
            {
                bindSrcWorkUnit.DataSource = value
                    .OrderBy(p => p.MachineId.HasValue)
                    .ThenBy(p => p.Code)
                    .ToList();

                bindSrcWorkUnit2.DataSource = value
                    .OrderBy(p => p.MachineId.HasValue)
                    .ThenBy(p => p.Name)
                    .ToList();
            }
        }

        private List<FeeCode> FeeCodes
        {
            get => bindSrcFeeCode.DataSource as List<FeeCode>;
            set => bindSrcFeeCode.DataSource = value;
        }

        private List<CostGroup> CostGroups
        {
            get => bindSrcCostGroup.DataSource as List<CostGroup>;
            set => bindSrcCostGroup.DataSource = value;
        }

        private List<AdditionalCost> AdditionalCosts
        {
            get => bindSrcAdditionalCost.DataSource as List<AdditionalCost>;
            set => bindSrcAdditionalCost.DataSource = value;
        }

        /// <summary>
        /// Map of parent timework key to the binding source of its child rows.
        /// </summary>
        private readonly Dictionary<Guid, BindingSource> _bindingSources = new Dictionary<Guid, BindingSource>();

        #endregion Binding Sources

        #region Filter

        /// <summary>
        /// The explicit casts require each date editor's value to be null or a DateTime.
        /// </summary>
        private DateTime? FilterDateFrom => (DateTime?)editWorktimeFrom.EditValue;
        private DateTime? FilterDateTo => (DateTime?)editWorktimeTo.EditValue;
        /// <summary>
        /// Uses "as", so any value that is not a Guid, including an emptied editor, reads as null,
        /// which means no project filter.
        /// </summary>
        private Guid? FilterProjectId => editProject.EditValue as Guid?;
        /// <summary>
        /// Checked by default in the designer; SetMasterRowView reads it to decide which rows to
        /// expand.
        /// </summary>
        private bool FilterShowOnlyParentItems { get => chkShowOnlyParentItems.Checked; set => chkShowOnlyParentItems.Checked = value; }


        #endregion Filter

        #region Settings

        /// <summary>
        /// Null until LoadDataAsync runs. It is read only when the settings check item is checked,
        /// both for new rows and for work-unit changes.
        /// </summary>
        private TimeRegistrationSettings TimeRegistrationSettings { get; set; }

        #endregion Settings

        #region Permissions

        /// <summary>
        /// Set by LoadDataAsync but applied to the controls only by EnableControls in
        /// ViewReadyAsync, so ReloadAsync refreshes the value without changing the grids.
        /// </summary>
        private bool CanWrite { get; set; }

        #endregion Permissions

        #endregion Properties

        #region Event Handlers

        #region View

        /// <summary>
        /// First load, then one-time wiring. The wiring is done after the data is in place, so the
        /// initial filling raises none of these handlers.
        /// </summary>
        protected override async Task ViewReadyAsync ()
        {
            await WithProgressBarAsync(async () =>
            {
                await LoadDataAsync();

                await FilterChangedAsync();
            });

            // Child binding sources get the same handler when MasterRowGetChildList creates them.
            bindSrcTimework.AddingNew += bindSrcTimework_AddingNew;

            // Each filter change reloads the work units and the records, because the work units
            // depend on the start date.
            editWorktimeFrom.OnAsyncEditValueChanged((_, _) => FilterChangedAsync());
            editWorktimeTo.OnAsyncEditValueChanged((_, _) => FilterChangedAsync());
            editProject.OnAsyncEditValueChanged((_, _) => FilterChangedAsync());

            // When a custom report runs, the current filter dates are copied into its settings,
            // and its work runs under the progress bar.
            btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(),
                c =>
                {
                    c.DateFrom = FilterDateFrom;
                    c.DateTo = FilterDateTo;
                },
                t => WithProgressBarAsync(t));

            // Depends on CanWrite, which LoadDataAsync has just set.
            EnableControls();
            
            _layoutManager.ApplyLayout(grdvTimework);
            _layoutManager.ApplyLayout(grdvChildTimework);

            // From now on, changing a row's project clears the fields that depend on the project.
            rpiEditProject.EditValueChanged += rpiEditProject_EditValueChanged;

            // Each call shows, hides or disables its own button. The parent Synchronize menu is
            // hidden only when both buttons are hidden.
            await EnableSmartDokSyncAsync();
            await EnableDitioSyncAsync();
            
            if (btnSyncWithSmartDok.Visibility == BarItemVisibility.Never && btnSyncWithDitio.Visibility == BarItemVisibility.Never)
            {
                btnSynchronize.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Repeats the data load from ViewReadyAsync, but attaches no handlers and does not call
        /// EnableControls again.
        /// </summary>
        public override Task ReloadAsync () => WithProgressBarAsync(async () =>
        {
            await LoadDataAsync();

            await FilterChangedAsync();
        });

        #endregion View

        #region Events

        /// <summary>
        /// For the two work-unit columns, rows are compared by their WorkerMachineCode or
        /// WorkerMachineName with Comparer.Default, under which null sorts before any value. Every
        /// other column leaves Handled false and keeps the grid's default sort.
        /// </summary>
        private void grdvTimework_CustomColumnSort (object sender, CustomColumnSortEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "WorkUnitCode":
                    e.Handled = true;
                    e.Result = Comparer.Default.Compare(((Timework)e.RowObject1).WorkerMachineCode, ((Timework)e.RowObject2).WorkerMachineCode);
                    break;
                case "WorkUnitName":
                    e.Handled = true;
                    e.Result = Comparer.Default.Compare(((Timework)e.RowObject1).WorkerMachineName, ((Timework)e.RowObject2).WorkerMachineName);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Joins the typed time with the date of the current row's start, with seconds set to zero.
        /// Example: a row starting on the 10th at 08:00, with 13:45 typed, becomes the 10th at
        /// 13:45:00. If the row has no start, the value passes on unchanged but is still marked
        /// handled. If parsing fails, the editor does its own parsing.
        /// </summary>
        private void rpiEditWorktimeFrom2_ParseEditValue (object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value is not null && DateTime.TryParse(e.Value.ToString(), out var date))
            {
                if (CurrentTimework.WorktimeFrom.HasValue)
                {
                    e.Value = new DateTime(CurrentTimework.WorktimeFrom.Value.Year, CurrentTimework.WorktimeFrom.Value.Month, CurrentTimework.WorktimeFrom.Value.Day, date.Hour, date.Minute, 0);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Additions are offered per project, so any project change clears the addition. Cost
        /// groups without a project fit every project, so the cost group is cleared only when it
        /// belongs to a project. The row changed is the focused view's current row.
        /// </summary>
        private void rpiEditProject_EditValueChanged(object sender, EventArgs e)
        {
            if (CurrentTimework != null)
            {

                CurrentTimework.AdditionId = null;
                if (CurrentTimework.CostGroupId != null && 
                    CostGroups.Any(p => p.Id == CurrentTimework.CostGroupId && p.ProjectId != null))
                {
                    CurrentTimework.CostGroupId = null;
                }
            }
        }

        /// <summary>
        /// Shared by the main binding source and every child binding source; the sender tells which
        /// list the new row is being added to.
        /// </summary>
        private void bindSrcTimework_AddingNew (object sender, AddingNewEventArgs e)
        {
            // An empty Id marks the row as unsaved; validation gives it a real Id once it passes.
            Timework newTimeWork = new()
            {
                Id = Guid.Empty
            };

            var bindSrcPerformanceTask = (BindingSource)sender;

            // Settings mode: both ends start at today 00:00, and the configured times of day are
            // added when set. Example: start 07:00 and end 15:30 give today 07:00 to today 15:30,
            // with Quantity set to DayWorkload.
            if (chkTimeRegistrationSettings.Checked)
            {
                newTimeWork.WorktimeTo = newTimeWork.WorktimeFrom = DateTime.Now.Date;

                if (TimeRegistrationSettings.DayStartTime.HasValue)
                {
                    newTimeWork.WorktimeFrom = newTimeWork.WorktimeFrom + TimeRegistrationSettings.DayStartTime.Value.TimeOfDay;
                }

                if (TimeRegistrationSettings.DayEndTime.HasValue)
                {
                    newTimeWork.WorktimeTo = newTimeWork.WorktimeTo + TimeRegistrationSettings.DayEndTime.Value.TimeOfDay;
                }

                newTimeWork.Quantity = TimeRegistrationSettings.DayWorkload;
            }
            else if (chkPreviousRow.Checked && bindSrcPerformanceTask.Count > 0)
            {
                // Copies from the last item of the list being added to, not from the focused row.
                Timework previousPerformanceTask = (Timework)bindSrcPerformanceTask[bindSrcPerformanceTask.Count - 1];

                if (previousPerformanceTask is not null)
                {
                    newTimeWork.WorktimeFrom = previousPerformanceTask.WorktimeFrom;
                    newTimeWork.WorktimeTo = previousPerformanceTask.WorktimeTo;
                    newTimeWork.Quantity = previousPerformanceTask.Quantity;
                    newTimeWork.WorkerId = previousPerformanceTask.WorkerId;
                    newTimeWork.MachineId = previousPerformanceTask.MachineId;
                    newTimeWork.ProjectId = previousPerformanceTask.ProjectId;
                    newTimeWork.FeeCodeId = previousPerformanceTask.FeeCodeId;
                }
            }

            // Fallbacks: the start becomes today at midnight, and the end copies the start.
            if (!newTimeWork.WorktimeFrom.HasValue)
            {
                newTimeWork.WorktimeFrom = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }

            if (!newTimeWork.WorktimeTo.HasValue)
            {
                newTimeWork.WorktimeTo = newTimeWork.WorktimeFrom;
            }

            // When adding inside a child view, the parent's values replace everything set above,
            // including values from settings mode or previous-row mode. Only rows with a worker
            // can expand, so the child always inherits a worker.
            var focusedView = grdcTimework.FocusedView;

            if (focusedView.ParentView is not null)
            {
                // For a detail view, SourceRow is the master row it belongs to.
                Timework parentTimework = (Timework)((GridView)grdcTimework.FocusedView).SourceRow;

                newTimeWork.ParentId = parentTimework.Id;
                newTimeWork.WorkerId = parentTimework.WorkerId;
                newTimeWork.WorktimeFrom = parentTimework.WorktimeFrom;
                newTimeWork.WorktimeTo = parentTimework.WorktimeTo;
                newTimeWork.FeeCodeId = parentTimework.FeeCodeId;
                newTimeWork.Quantity = parentTimework.Quantity;
                newTimeWork.ProjectId = parentTimework.ProjectId;
                newTimeWork.AdditionId = parentTimework.AdditionId;
                newTimeWork.CostGroupId = parentTimework.CostGroupId;
            }

            e.NewObject = newTimeWork;
        }

        /// <summary>
        /// A new row with an empty Id must have a project, a fee code, and either a worker or a
        /// machine. Each failing check marks its column, and the row gets an Id only when all
        /// checks pass. Every valid row, new or edited, is then saved and both views are refreshed.
        /// </summary>
        private async Task grdvTimework_ValidateRowAsync (object sender, ValidateRowEventArgs e)
        {
            var view = (GridView)sender;
            var timework = (Timework)((BindingSource)view.DataSource).Current;
            if (timework.IsAdded() && timework != null && timework.Id == Guid.Empty)
            {
                if (timework.ProjectId == Guid.Empty)
                {
                    e.Valid = false;
                    // Picks the column object that belongs to the view being validated: main view
                    // columns when there is no parent, child columns otherwise.
                    GridColumn projectIdColumn = view.ParentView == null ? colProjectID : colProjectID2;
                    view.SetColumnError(projectIdColumn, Properties.Resources.Empty);
                }
                if (timework.FeeCodeId == Guid.Empty)
                {
                    e.Valid = false;
                    GridColumn feeCodeIdColumn = view.ParentView == null ? colFeeCodeID : colFeeCodeID2;
                    view.SetColumnError(feeCodeIdColumn, Properties.Resources.Empty);
                }
                if (!timework.WorkerId.HasValue)
                {
                    if (!timework.MachineId.HasValue)
                    {
                        e.Valid = false;
                        GridColumn workUnitCodeColumn = view.ParentView == null ? colWorkUnitCode : colWorkUnitCode2;
                        view.SetColumnError(workUnitCodeColumn, Properties.Resources.Empty);
                    }
                }

                if (e.Valid)
                {
                    // Assigned only after all checks pass, so a rejected row keeps its empty Id
                    // and is checked again on the next attempt. Version 7 Guids are ordered by
                    // time.
                    timework.Id = Guid.CreateVersion7();
                }
            }

            if (e.Valid)
            {
                // The main list raises no change events while the save runs, and finally turns
                // them back on even if the save throws.
                bindSrcTimework.RaiseListChangedEvents = false;
                try
                {
                    // The save uses the row of the view that raised validation, even when focus has
                    // moved to another view.
                    await _command.SaveTimeworkAsync(timework);
                }
                finally
                {
                    bindSrcTimework.RaiseListChangedEvents = true;
                }

                // If the saved row is a parent whose children have been expanded, its child source
                // is refilled from InverseParent.
                if (_bindingSources.TryGetValue(timework.Id, out var bindSrc))
                {
                    bindSrc.DataSource = timework.InverseParent.ToList();
                }

                // Redraws both views so they show the values held after the save.
                grdvTimework.RefreshData();
                grdvChildTimework.RefreshData();
            }
        }

        /// <summary>
        /// Attached only to the main view. Rows that have children in Timeworks get a tinted
        /// background unless focused. In the first visible column, rows without a worker get an
        /// empty button rectangle, matching MasterRowExpanding, which refuses to expand them.
        /// </summary>
        private void grdvTimework_CustomDrawCell (object sender, RowCellCustomDrawEventArgs e)
        {
            // Negative handles are rows without a data record, such as the new-item row.
            if (e.RowHandle < 0)
            {
                return;
            }

            var performanceTask = (Timework)grdvTimework.GetRow(e.RowHandle);

            if (performanceTask is not null)
            {
                if (e.RowHandle != grdvTimework.FocusedRowHandle && Timeworks.Exists(p => p.ParentId.HasValue && p.ParentId.Value == performanceTask.Id))
                {
                    e.Appearance.BackColor = SystemColors.GradientActiveCaption;
                }

                if (e.Column.VisibleIndex == 0)
                {
                    var cellInfo = (GridCellInfo)e.Cell;

                    if (!performanceTask.WorkerId.HasValue)
                    {
                        cellInfo.CellButtonRect = Rectangle.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Only rows with a worker can open their child list.
        /// </summary>
        private void grdvTimework_MasterRowExpanding (object sender, MasterRowCanExpandEventArgs e)
        {
            Timework performanceTask = (Timework)grdvTimework.GetRow(e.RowHandle);

            e.Allow = performanceTask.WorkerId.HasValue;
        }

        /// <summary>
        /// Shows no grid error message. The column errors set during validation are what the user
        /// sees, and the row stays invalid.
        /// </summary>
        private void grdvTimework_InvalidRowException (object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// Only the Delete key does anything; every other key returns a completed task.
        /// </summary>
        private Task grdvTimework_KeyUpAsyncAsync (object sender, KeyEventArgs e)
        {
            return e.KeyCode == Keys.Delete
                ? TryDeleteSelectedTimeWorksAsync()
                : Task.CompletedTask;
        }

        /// <summary>
        /// Shared by both views. It skips rows without a list index and runs only after work units
        /// are loaded. The unbound work-unit columns show the code or name of the unit whose
        /// WorkerId and MachineId both equal the row's, where null matches null. Weekday shows the
        /// full day name of the start in the current culture, or nothing when there is no start.
        /// </summary>
        private void grdvTimework_CustomColumnDisplayText (object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex > -1 && WorkUnits is not null)
            {
                // Child sources also hold a List<Timework> (a copy of InverseParent), so
                // ListSourceRowIndex indexes whichever list backs this view.
                if (((GridView)sender).DataSource is BindingSource { DataSource: List<Timework> timeworks })
                {
                    var row = timeworks[e.ListSourceRowIndex];

                    switch (e.Column.FieldName)
                    {
                        case "WorkUnitCode":
                            {
                                var workUnit = WorkUnits
                                    .FirstOrDefault(c =>
                                        c.WorkerId == row.WorkerId &&
                                        c.MachineId == row.MachineId);

                                if (workUnit is not null)
                                {
                                    e.DisplayText = workUnit.Code;
                                }
                            }
                            break;

                        case "WorkUnitName":
                            {
                                var workUnit = WorkUnits
                                    .FirstOrDefault(c =>
                                        c.WorkerId == row.WorkerId &&
                                        c.MachineId == row.MachineId);

                                if (workUnit is not null)
                                {
                                    e.DisplayText = workUnit.Name;
                                }
                            }
                            break;

                        case "Weekday":
                            e.DisplayText = row.WorktimeFrom.HasValue ? row.WorktimeFrom.Value.ToString("dddd", DateTimeFormatInfo.CurrentInfo) : string.Empty;
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time an editor opens and narrows its lookup list to the current row.
        /// </summary>
        private void grdvTimework_ShownEditor (object sender, EventArgs e)
        {
            var view = (GridView)sender;
            var bindSrcTmw = (BindingSource)view.DataSource;
            var current = (Timework)bindSrcTmw.Current;

            // Both main-view work-unit editors are given the code-sorted list. The unit named
            // "Slettet ansatt" is hidden unless it is the worker or machine already on this row.
            if (view.FocusedColumn == colWorkUnitCode ||
                view.FocusedColumn == colWorkUnitName)
            {
                if (view.ActiveEditor is GridLookUpEdit editor)
                {
                    // Falls back to an empty list when no work units are loaded.
                    var workUnits = bindSrcWorkUnit.DataSource as List<WorkUnit> ?? new List<WorkUnit>();

                    editor.Properties.DataSource = workUnits
                        .Where(p => p.Name != "Slettet ansatt"
                            || (current?.WorkerId.HasValue == true && p.WorkerId == current.WorkerId)
                            || (current?.MachineId.HasValue == true && p.MachineId == current.MachineId))
                        .ToList();
                }
            }

            // Child-view columns use the name-sorted list, filtered the same way.
            if (view.FocusedColumn == colWorkUnitCode2 ||
                view.FocusedColumn == colWorkUnitName2)
            {
                if (view.ActiveEditor is GridLookUpEdit editor)
                {
                    var workUnits = bindSrcWorkUnit2.DataSource as List<WorkUnit> ?? new List<WorkUnit>();

                    editor.Properties.DataSource = workUnits
                        .Where(p => p.Name != "Slettet ansatt"
                            || (current?.WorkerId.HasValue == true && p.WorkerId == current.WorkerId)
                            || (current?.MachineId.HasValue == true && p.MachineId == current.MachineId))
                        .ToList();
                }
            }

            // The remaining filters depend on the row, so they are skipped when there is none.
            if (current is not null)
            {
                // Only the main view's addition column is filtered. It offers the additions of the
                // row's project, or none when the project is empty.
                if (view.FocusedColumn == colAdditionCost)
                {
                    if (view.ActiveEditor is GridLookUpEdit editor)
                    {
                        editor.Properties.DataSource = current.ProjectId != Guid.Empty 
                            ? AdditionalCosts.FindAll(c => c.ProjectId == current.ProjectId) 
                            : new List<AdditionalCost>();
                    }
                }

                // Matched by field name, so it covers the fee-code columns of both views. Workers
                // get fee codes that are not machine codes, machines get machine codes, and a row
                // with neither keeps the full list.
                if (view.FocusedColumn.FieldName == "FeeCodeId")
                {
                    if (view.ActiveEditor is LookUpEditBase editor)
                    {
                        //workers
                        if (current.WorkerId.HasValue)
                        {
                            editor.Properties.DataSource = FeeCodes.FindAll(p => p.IsMachineFeeCode == false);
                        }
                        //machines
                        else if (current.MachineId.HasValue)
                        {
                            editor.Properties.DataSource = FeeCodes.FindAll(p => p.IsMachineFeeCode == true);
                        }
                    }
                }

                // Offers cost groups without a project, plus those of the row's project.
                if (view.FocusedColumn == colCostGroup2 ||
                    view.FocusedColumn == colCostGroupID)
                {
                    if (view.ActiveEditor is GridLookUpEdit editor)
                    {
                        editor.Properties.DataSource = CostGroups.FindAll(p => !p.ProjectId.HasValue || p.ProjectId == current.ProjectId);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one BindingSource per parent Id, created on first expand and reused later, so its
        /// AddingNew handler is attached only once. Each call replaces its data with a new list
        /// copied from InverseParent, so rows added in the child view go into that copy and not
        /// into InverseParent itself.
        /// </summary>
        private void grdvTimework_MasterRowGetChildList (object sender, MasterRowGetChildListEventArgs e)
        {
            Timework performanceTask = (Timework)grdvTimework.GetRow(e.RowHandle);

            BindingSource innerBindingSource;
            if (!_bindingSources.TryGetValue(performanceTask.Id, out var value))
            {
                innerBindingSource = new BindingSource();
                innerBindingSource.AddingNew += bindSrcTimework_AddingNew;
                _bindingSources.Add(performanceTask.Id, innerBindingSource);
            }
            else
            {
                innerBindingSource = value;
            }

            innerBindingSource.DataSource = performanceTask.InverseParent.ToList();

            e.ChildList = innerBindingSource;
        }

        /// <summary>
        /// Always returns the single relation "ChildTimework", which matches the level node the
        /// designer adds to the grid.
        /// </summary>
        private void grdvTimework_MasterRowGetRelationName (object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = "ChildTimework";
        }

        private void grdvTimework_MasterRowGetRelationCount (object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = 1;
        }

        /// <summary>
        /// No row is reported empty. Together with AllowExpandEmptyDetails, this lets a row with no
        /// children expand so its first child can be added.
        /// </summary>
        private void grdvTimework_MasterRowEmpty (object sender, MasterRowEmptyEventArgs e)
        {
            e.IsEmpty = false;
        }

        /// <summary>
        /// Shared by the code and name editors. The selected value is matched against each unit's
        /// WorkerId or MachineId. The matched unit then sets both Ids on the row. In settings mode,
        /// a new row also gets the configured worker or machine fee code, whichever applies and is
        /// set.
        /// </summary>
        private void rpiEditWorkUnitCode_EditValueChanged (object sender, EventArgs e)
        {
            // Throws if the focused view's data source is not a BindingSource.
            Timework currentTimework = (Timework)((BindingSource)grdcTimework.FocusedView.DataSource).Current;

            var workerOrMachineID = (Guid?)((GridLookUpEdit)sender).EditValue;

            var selectWorkUnit = WorkUnits.FirstOrDefault(c => workerOrMachineID.HasValue && (c.WorkerId.Equals(workerOrMachineID) || c.MachineId.Equals(workerOrMachineID)));

            if (selectWorkUnit is not null && currentTimework is not null)
            {
                currentTimework.WorkerId = selectWorkUnit.WorkerId;
                currentTimework.MachineId = selectWorkUnit.MachineId;

                if (currentTimework.IsAdded() && chkTimeRegistrationSettings.Checked)
                {
                    if (currentTimework.WorkerId.HasValue && TimeRegistrationSettings.WorkerFeeCodeId.HasValue)
                    {
                        currentTimework.FeeCodeId = TimeRegistrationSettings.WorkerFeeCodeId.Value;
                    }
                    else if (currentTimework.MachineId.HasValue && TimeRegistrationSettings.MachineFeeCodeId.HasValue)
                    {
                        currentTimework.FeeCodeId = TimeRegistrationSettings.MachineFeeCodeId.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the selected value by AdditionId and does nothing when no addition matches.
        /// </summary>
        private void riGridLookUpAddition_EditValueChanged (object sender, EventArgs e)
        {
            var currentAdditionId = (Guid?)((GridLookUpEdit)sender).EditValue;

            var selectAdition = AdditionalCosts.FirstOrDefault(c => c.AdditionId.Equals(currentAdditionId));

            if (selectAdition is null)
            {
                return;
            }

            var currentTimework = (Timework)((BindingSource)grdcTimework.FocusedView.DataSource).Current;

            if (currentTimework is not null)
            {
                currentTimework.AdditionId = selectAdition.AdditionId;
            }
        }

        /// <summary>
        /// Applies the new check state to every main-view row.
        /// </summary>
        private void chkShowOnlyParentItems_CheckedChanged (object sender, ItemClickEventArgs e)
        {
            SetMasterRowView();
        }

        /// <summary>
        /// The settings and previous-row modes exclude each other, but both can be off.
        /// </summary>
        private void chkTimeRegistrationSettings_CheckedChanged (object sender, ItemClickEventArgs e)
        {
            if (chkTimeRegistrationSettings.Checked)
            {
                chkPreviousRow.Checked = false;
            }
        }

        private void chkPreviousRow_CheckedChanged (object sender, ItemClickEventArgs e)
        {
            if (chkPreviousRow.Checked)
            {
                chkTimeRegistrationSettings.Checked = false;
            }
        }

        /// <summary>
        /// Prints the loaded records along with the current filter dates.
        /// </summary>
        private void btnPrint_ItemClick (object sender, ItemClickEventArgs e)
        {
            _command.Print(Timeworks, FilterDateFrom, FilterDateTo);
        }

        /// <summary>
        /// The save dialog starts in the user's Documents folder, creating it if it is missing, and
        /// only the main view is exported. An empty folder path means no dialog is shown.
        /// </summary>
        private void btnExport_ItemClick (object sender, ItemClickEventArgs e)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            if (!string.IsNullOrEmpty(folder))
            {
                using var saveFileDialog = new SaveFileDialog();

                saveFileDialog.Filter = Xlsx;

                // If the directory doesn't exist, create it.
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                saveFileDialog.InitialDirectory = folder;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    grdvTimework.ExportToXlsx(saveFileDialog.FileName);
                }
            }
        }

        private void barButtonItem1_ItemClick (object sender, ItemClickEventArgs e)
        {
            _command.ShowHelp(Infrastructure.Constants.HelpChapters.TimeRegistration_User);
        }

        #endregion Events

        #region Sync Events

        /// <summary>
        /// Checks the status again first, which also updates the button. It warns and stops if the
        /// service is unavailable or a sync is already running. Otherwise it requests a sync and
        /// waits in a modal dialog for up to five minutes. Only an OK result reloads data; this
        /// handler also calls ReloadAdditions, while the other sync handler does not.
        /// </summary>
        private async Task btnSyncWithSmartDok_ItemClickAsync (object sender, ItemClickEventArgs e)
        {
            if (!await EnableSmartDokSyncAsync())
            {
                this.ShowWarning(Properties.Resources.ServiceTemporarilyUnavailable);
                return;
            }
            else if (await _command.IsSmartDokSyncInProgressAsync())
            {
                this.ShowWarning(Properties.Resources.SyncInProgressWarning);
                return;
            }

            await _command.RequestSmartDokSyncAsync();

            // The dialog passes its cancellation token to the wait call, and the TimeSpan sets its
            // timeout.
            using var progress = new ProgressDialog(
                ct => _command.WaitForSmartDokSyncProcessingAsync(ct),
                TimeSpan.FromMinutes(5));

            progress.Caption = Properties.Resources.SmartDokSyncProgress;
            progress.Message = Properties.Resources.SynchronizationIsInProgress;
            progress.TimeoutMessage = Properties.Resources.OperationTimeoutSyncContinuing;

            if (progress.Show() == DialogResult.OK)
            {
                this.ShowInfo(Properties.Resources.SynchronizationCompletedSuccessfully);
                _command.ReloadAdditions();
                await WithProgressBarAsync(FilterChangedAsync);
            }
        }

        /// <summary>
        /// Same flow as the other sync handler. On OK it only reapplies the filter, with no call to
        /// reload additions.
        /// </summary>
        private async Task btnSyncWithDitio_ItemClickAsync (object sender, ItemClickEventArgs e)
        {
            if (!await EnableDitioSyncAsync())
            {
                this.ShowWarning(Properties.Resources.ServiceTemporarilyUnavailable);
                return;
            }
            else if (await _command.IsDitioSyncInProgressAsync())
            {
                this.ShowWarning(Properties.Resources.SyncInProgressWarning);
                return;
            }

            await _command.RequestDitioSyncAsync();

            using var progress = new ProgressDialog(
                c => _command.WaitForDitioSyncProcessingAsync(c),
                TimeSpan.FromMinutes(5))
            {
                Caption = Properties.Resources.DitioSyncProgress,
                Message = Properties.Resources.SynchronizationIsInProgress,
                TimeoutMessage = Properties.Resources.OperationTimeoutSyncContinuing
            };

            if (progress.Show() == DialogResult.OK)
            {
                this.ShowInfo(Properties.Resources.SynchronizationCompletedSuccessfully);
                await WithProgressBarAsync(FilterChangedAsync);
            }
        }

        #endregion Sync Events

        #endregion Event Handlers

        #region Private Methods

        /// <summary>
        /// The calls run one after another. CanWrite is loaded first because EnableControls relies
        /// on it after the load.
        /// </summary>
        private async Task LoadDataAsync ()
        {
            CanWrite = await _command.HasWriteAccessAsync();

            FeeCodes = await _command.GetFeeCodesAsync();
            CostGroups = await _command.GetCostGroupsAsync();
            Projects = await _command.GetProjectsAsync();
            TimeRegistrationSettings = await _command.GetTimeRegistrationSettingsAsync();
            AdditionalCosts = await _command.GetAdditionalCostsAsync();
        }

        /// <summary>
        /// Work units are set before the records, so when the new records bind,
        /// CustomColumnDisplayText can already resolve codes and names. Units are fetched for the
        /// filter's start date.
        /// </summary>
        private async Task FilterChangedAsync ()
        {
            WorkUnits = await _command.GetWorkUnitsAsync(FilterDateFrom);
            Timeworks = await _command.GetTimeWorksAsync(FilterDateFrom, FilterDateTo, FilterProjectId);
        }

        /// <summary>
        /// After confirmation, deletes the selected rows through the command, then removes them
        /// from the local list together with any rows whose parent was deleted. Example: deleting
        /// parent P with children C1 and C2 removes all three. List events are turned off meanwhile
        /// and always turned back on before the grid refresh.
        /// </summary>
        private async Task TryDeleteSelectedTimeWorksAsync ()
        {
            if (ShowYesNoWarning(Properties.Resources.DeleteTimework))
            {
                bindSrcTimework.RaiseListChangedEvents = false;

                // The keys are taken before the delete, so the local removal uses the rows that
                // were selected at the start.
                var keys = SelectedTimeWorks.Select(p => p.Id).ToArray();

                try
                {
                    await WithProgressBarAsync(() => _command.DeleteTimeWorksAsync(SelectedTimeWorks));

                    Timeworks.RemoveAll(p => keys.Contains(p.Id) || (p.ParentId.HasValue && keys.Contains(p.ParentId.Value)));
                }
                finally
                {
                    bindSrcTimework.RaiseListChangedEvents = true;
                }

                grdcTimework.RefreshDataSource();
            }
        }

        /// <summary>
        /// Without write access, the child view cannot be edited at all, while the main view only
        /// loses its new-item row.
        /// </summary>
        private void EnableControls ()
        {
            grdvChildTimework.OptionsBehavior.Editable = CanWrite;
            grdvTimework.OptionsView.NewItemRowPosition = CanWrite ?
                NewItemRowPosition.Bottom :
                NewItemRowPosition.None;
        }

        /// <summary>
        /// With "only parents" checked, every row is collapsed. With it unchecked, only rows that
        /// have children in Timeworks are expanded. The rows are walked by handle over the main
        /// view's data row count.
        /// </summary>
        private void SetMasterRowView ()
        {
            for (int rowHandle = 0; rowHandle < grdcTimework.MainView.DataRowCount; rowHandle++)
            {
                Timework performanceTask = (Timework)grdvTimework.GetRow(rowHandle);

                bool containsChildPerformanceTasks = Timeworks.Exists(p => p.ParentId.HasValue && p.ParentId.Value == performanceTask.Id);

                grdvTimework.SetMasterRowExpanded(rowHandle, !FilterShowOnlyParentItems & containsChildPerformanceTasks);
            }
        }

        /// <summary>
        /// Hides the button when the service is not set, shows and enables it when enabled, and
        /// shows it disabled when inaccessible; any other status leaves the button as it was.
        /// Returns true only when the button ends up visible and enabled.
        /// </summary>
        private async Task<bool> EnableSmartDokSyncAsync()
        {
            switch (await _command.GetSmartDokStatusAsync())
            {
                case ServiceStatus.NotSet:
                    btnSyncWithSmartDok.Visibility = BarItemVisibility.Never;
                    break;
                case ServiceStatus.Enabled:
                    btnSyncWithSmartDok.Visibility = BarItemVisibility.Always;
                    btnSyncWithSmartDok.Enabled = true;
                    break;
                case ServiceStatus.Inaccessible:
                    btnSyncWithSmartDok.Visibility = BarItemVisibility.Always;
                    btnSyncWithSmartDok.Enabled = false;
                    break;
            }

            return btnSyncWithSmartDok.Visibility == BarItemVisibility.Always && btnSyncWithSmartDok.Enabled;
        }

        private async Task<bool> EnableDitioSyncAsync()
        {
            switch (await _command.GetDitioStatusAsync())
            {
                case ServiceStatus.NotSet:
                    btnSyncWithDitio.Visibility = BarItemVisibility.Never;
                    break;
                case ServiceStatus.Enabled:
                    btnSyncWithDitio.Visibility = BarItemVisibility.Always;
                    btnSyncWithDitio.Enabled = true;
                    break;
                case ServiceStatus.Inaccessible:
                    btnSyncWithDitio.Visibility = BarItemVisibility.Always;
                    btnSyncWithDitio.Enabled = false;
                    break;
            }

            return btnSyncWithDitio.Visibility == BarItemVisibility.Always && btnSyncWithDitio.Enabled;
        }

        /// <summary>
        /// Refreshes only the work-unit lookups, for the current start date.
        /// </summary>
        public async Task ReloadWorkUnitsAsync()
        {
            await WithProgressBarAsync(async () =>
            {
                WorkUnits = await _command.GetWorkUnitsAsync(FilterDateFrom);
            });
        }

        /// <summary>
        /// Reloads the additional costs, then reruns the whole filter load so the records are
        /// refreshed as well.
        /// </summary>
        public async Task ReloadAdditionsRelatedDataAsync()
        {
            await WithProgressBarAsync(async () =>
            {
                AdditionalCosts = await _command.GetAdditionalCostsAsync();
                await FilterChangedAsync();
            });
        }

        #endregion Private Methods
    }
}
