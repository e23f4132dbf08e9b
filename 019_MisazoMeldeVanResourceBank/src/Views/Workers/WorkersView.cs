/*
 * A DevExpress user control that lists workers in a main grid and, in a docked tab panel, shows
 * the focused worker's addresses, additional fee codes and additional costs. Each of the four
 * binding sources uses the same pattern. A new row starts with an empty Guid, row validation gives
 * it a real id, and only then does a later item change trigger a save through the command object.
 * Saves and deletes switch off the source's list-change events while they are awaited.
 * ViewReadyAsync sets the order of work: it runs the command's load step first, then attaches the
 * binding handlers, then applies rights and saved grid layouts.
 */
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Forms;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.ResourceBank.Properties;
using ListItem = Misazo.MeldeVan.Domain.Custom.ListItem;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Infrastructure.Constants;

namespace Misazo.MeldeVan.ResourceBank.Views.Workers
{
    [Localization("940a01b0-91ce-4c9e-9f6c-fc071ff2cdb1")]
    public partial class WorkersView : UserControlWithProgressBar, IWorkersView
    {
        /// <summary>
        /// Used only at the end of ViewReadyAsync, to apply stored layouts to the four grid views.
        /// </summary>
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Receives every load, save, delete, print and help request. It is not readonly because
        /// WithCommand can replace it after construction.
        /// </summary>
        private IWorkersViewCommand _command;

        /// <summary>
        /// Handlers read this field on each call, so events fired after a replacement go to the new
        /// command.
        /// </summary>
        public void WithCommand(IWorkersViewCommand command) => _command = command;

        /// <summary>
        /// The getter returns null while DataSource is not a List&lt;Worker&gt;, such as the
        /// design-time type set in InitializeComponent. ToggleDeleteUnused allows for that null.
        /// </summary>
        public List<Worker> Workers
        {
            get => bindSrcWorker.DataSource as List<Worker>;
            set
            {
                bindSrcWorker.DataSource = value;
                // Makes bound controls reread the items; false means the property schema is
                // unchanged.
                bindSrcWorker.ResetBindings(false);
            }
        }

        /// <summary>
        /// This is the row at the binding source's position, or null when the list is empty.
        /// Several handlers below dereference it directly, so they need a worker to be current.
        /// </summary>
        public Worker CurrentWorker => bindSrcWorker.Current as Worker;
        /// <summary>
        /// The worker grid allows multi-select, so this can hold several rows.
        /// </summary>
        private List<Worker> SelectedWorkers => grdvWorker.GetSelectedRows<Worker>();

        /// <summary>
        /// This one list feeds both resource lookups, the worker grid's ResourceId column editor
        /// and editResource. Both unbound group-name handlers index into it.
        /// </summary>
        public List<Resource> Resources
        {
            get => bindSrcResource.DataSource as List<Resource>;
            set
            {
                bindSrcResource.DataSource = value;
                // The short-name column in editResource's popup is shown only when at least one
                // resource has a non-empty ShortName. The value must not be null, because Any is
                // called on it.
                colShortName.Visible = value.Any(p => !string.IsNullOrEmpty(p.ShortName));
                // Resizes the grid column editor's popup columns to fit the new resource list.
                repositoryItemGridLookUpEdit1View.BestFitColumns();
            }
        }
        /// <summary>
        /// Write-only and set once in ViewReadyAsync. editAddressCategory displays each item's Text
        /// and stores its Value in the address row.
        /// </summary>
        private List<ListItem> AddressCategoryList
        {
            set => bindSrcAddressCategory.DataSource = value;
        }

        /// <summary>
        /// The whole list is swapped in at once. New rows take their WorkerId from CurrentWorker in
        /// bindSrcWorkerAddress_AddingNew.
        /// </summary>
        public List<WorkerAddress> WorkerAddresses
        {
            get => bindSrcWorkerAddress.DataSource as List<WorkerAddress>;
            set => bindSrcWorkerAddress.DataSource = value;
        }

        /// <summary>
        /// Read by both the address save handler and the address row validation.
        /// </summary>
        private WorkerAddress CurrentWorkerAddress => 
            bindSrcWorkerAddress.Current as WorkerAddress;
        private List<WorkerAddress> SelectedWorkerAddresses => 
            grdvWorkerAddress.GetSelectedRows<WorkerAddress>();

        /// <summary>
        /// Rows added here get their WorkerId from CurrentWorker; saving and deleting also pass
        /// CurrentWorker to the command.
        /// </summary>
        public List<WorkerAdditionalCost> WorkerAdditionalCosts
        {
            get => bindSrcWorkerAdditionalCost.DataSource as List<WorkerAdditionalCost>;
            set => bindSrcWorkerAdditionalCost.DataSource = value;
        }

        private WorkerAdditionalCost CurrentWorkerAdditionalCost => 
            bindSrcWorkerAdditionalCost.Current as WorkerAdditionalCost;
        private List<WorkerAdditionalCost> SelectedWorkerAdditionalCosts => 
            grdvWorkerAdditionalCost.GetSelectedRows<WorkerAdditionalCost>();


        /// <summary>
        /// Also read by the fee-code editor filter in grdvWorkerAdditionalFeeCode_ShownEditor.
        /// </summary>
        public List<WorkerAdditionalFeeCode> WorkerAdditionalFeeCodes
        {
            get => bindSrcWorkerAdditionalFeeCode.DataSource as List<WorkerAdditionalFeeCode>;
            set => bindSrcWorkerAdditionalFeeCode.DataSource = value;
        }
        private WorkerAdditionalFeeCode CurrentWorkerAdditionalFeeCode => 
            bindSrcWorkerAdditionalFeeCode.Current as WorkerAdditionalFeeCode;
        private List<WorkerAdditionalFeeCode> SelectedWorkerAdditionalFeeCodes => 
            grdvWorkerAdditionalFeeCode.GetSelectedRows<WorkerAdditionalFeeCode>();

        /// <summary>
        /// This is the full list. The fee-code cell editor is narrowed from it each time it opens,
        /// and the description column looks descriptions up in it.
        /// </summary>
        public List<FeeCode> FeeCodes
        {
            get => bindSrcFeeCode.DataSource as List<FeeCode>;
            set => bindSrcFeeCode.DataSource = value;
        }
        /// <summary>
        /// A single object bound to textEdit4 (RegularCost) and textEdit3 (SocialIrregularCost).
        /// Both bindings use update mode Never and the editors are read-only, so the values are
        /// displayed only.
        /// </summary>
        public TimeRegistrationSettings TimeRegistrationSettings
        {
            get => bindSrcTimeRegistrationSettings.DataSource as TimeRegistrationSettings;
            set => bindSrcTimeRegistrationSettings.DataSource = value;
        }

        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check. It is raised
        /// after a worker save and after either worker delete path.
        /// </summary>
        public event EventHandler WorkersModified = (c, e) => { };


        /// <summary>
        /// InitializeComponent must run before the wiring below, because it creates every grid view
        /// and bar item used there.
        /// </summary>
        public WorkersView(ILayoutManager layoutManager, IWorkersViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            InitializeComponent();

            // These are the same routines the Delete-key handlers call, so the context menu and
            // the key share one confirmation and delete path per grid.
            grdvWorker.AddAsyncDeleteMenuItem(TryDeleteSelectedWorkersAsync);
            grdvWorkerAddress.AddAsyncDeleteMenuItem(TryDeleteWorkerAddressesAsync);
            grdvWorkerAdditionalFeeCode.AddAsyncDeleteMenuItem(TryDeleteWorkerAddFeeCodeAsync);
            grdvWorkerAdditionalCost.AddAsyncDeleteMenuItem(TryDeleteWorkerAddCostAsync);

            // barButtonItem2 starts disabled in the designer; ToggleDeleteUnused enables it later.
            barButtonItem2.OnAsyncItemClick(barButtonItem2_ItemClickAsync);
            btnEditName.OnAsyncItemClick(btnEditName_ItemClickAsync);

            grdvWorker.OnAsyncFocusedRowChanged(grdvWorker_FocusedRowChangedAsync);
            grdvWorker.OnAsyncKeyUp(grdvWorker_KeyUpAsync);
            // ShowingEditor and CustomDrawCell together lock and grey the name cells of existing
            // rows. Names are then changed only through the btnEditName dialog.
            grdvWorker.ShowingEditor += GrdvWorker_ShowingEditor;
            grdvWorker.CustomDrawCell += GrdvWorker_CustomDrawCell;

            grdvWorkerAddress.OnAsyncKeyUp(grdvWorkerAddress_KeyUpAsync);
            grdvWorkerAdditionalCost.OnAsyncKeyUp(grdvWorkerAdditionalCost_KeyUpAsync);
            grdvWorkerAdditionalFeeCode.OnAsyncKeyUp(grdvWorkerAdditionalFeeCode_KeyUpAsync);
        }

        /// <summary>
        /// The binding handlers are attached only after the command's load step has completed under
        /// the progress bar.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            await WithProgressBarAsync(_command.ViewReadyAsync);

            // Builds the address category choices from the AddressCategory enum through an
            // extension method.
            AddressCategoryList = default(AddressCategory).ToListItem();

            xtraTabControlWorkers.ReActivateTabs();

            // AddingNew handlers give each new row an empty Guid, and child rows also get the
            // current worker's id.
            bindSrcWorker.AddingNew += bindSrcWorker_AddingNew;
            bindSrcWorkerAddress.AddingNew += bindSrcWorkerAddress_AddingNew;
            bindSrcWorkerAdditionalCost.AddingNew += bindSrcWorkerAdditionalCost_AddingNew;
            bindSrcWorkerAdditionalFeeCode.AddingNew += bindSrcWorkerAdditionalFeeCode_AddingNew;

            bindSrcWorker.OnAsyncListChanged(bindSrcWorker_ListChangedAsync);
            bindSrcWorkerAddress.OnAsyncListChanged(bindSrcWorkerAddress_ListChangedAsync);
            bindSrcWorkerAdditionalCost.OnAsyncListChanged(bindSrcWorkerAdditionalCost_ListChangedAsync);
            bindSrcWorkerAdditionalFeeCode.OnAsyncListChanged(bindSrcWorkerAdditionalFeeCode_ListChangedAsync);

            // The report list comes from the command; each report action the menu triggers runs
            // under the progress bar.
            barButtonItem1.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), 
                callback: t => WithProgressBarAsync(t));

            // gridLookUpEdit1View's unbound handler is wired in the designer, while this
            // repository popup's handler is wired here. Both fill the group-name column from
            // Resources.
            repositoryItemGridLookUpEdit1View.CustomUnboundColumnData += repositoryItemGridLookUpEdit1View_CustomUnboundColumnData;

            // Runs after the handlers and menus are set up, so editability and the delete-unused
            // button reflect the user's write right.
            CheckRights();

            // Layouts are applied last, after the data and columns are in place.
            _layoutManager.ApplyLayout(grdvWorker);
            _layoutManager.ApplyLayout(grdvWorkerAdditionalCost);
            _layoutManager.ApplyLayout(grdvWorkerAdditionalFeeCode);
            _layoutManager.ApplyLayout(grdvWorkerAddress);
        }

        ///<inheritdoc />
        public override Task ReloadAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

        /// <summary>
        /// The empty Guid marks a row that is not yet committed. bindSrcWorker_ListChangedAsync
        /// skips saving it until grdvWorker_ValidateRow assigns an id.
        /// </summary>
        private void bindSrcWorker_AddingNew(object sender, AddingNewEventArgs e) => 
            e.NewObject = new Worker { Id = Guid.Empty };

        /// <summary>
        /// ItemAdded moves the position to the new row, so CurrentWorker (and the child AddingNew
        /// handlers) refer to it. ItemChanged on a committed worker saves it and refreshes the
        /// dependent UI.
        /// </summary>
        private async Task bindSrcWorker_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            var bindSrc = (BindingSource) sender;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    bindSrc.Position = e.NewIndex;
                    break;
                // For example, typing a last name into the new-item row raises ItemChanged while
                // Id is still Guid.Empty, so nothing is saved. Once validation has set an id,
                // later changes to that row are saved.
                case ListChangedType.ItemChanged when CurrentWorker.Id != Guid.Empty:
                    // Switching events off means list changes raised while the save is pending are
                    // not reported, so this handler is not re-entered for the same edit.
                    bindSrc.RaiseListChangedEvents = false;
                    try
                    {
                        await _command.SaveWorkerAsync(CurrentWorker);
                    }
                    finally
                    {
                        // The finally block restores events even when the save throws.
                        bindSrc.RaiseListChangedEvents = true;
                    }
                    // Re-enables the tabs, repaints the unit-cost field (bound with update mode
                    // Never), notifies listeners and recomputes the delete-unused button.
                    xtraTabControlWorkers.Enabled = true;
                    editWorkerUnitCost.Refresh();
                    WorkersModified(this, EventArgs.Empty);
                    ToggleDeleteUnused();
                    break;
            }
        }

        /// <summary>
        /// The new address is tied to the current worker by its id, and stays unsaved until its own
        /// ValidateRow gives it an id.
        /// </summary>
        private void bindSrcWorkerAddress_AddingNew(object sender, AddingNewEventArgs e) => 
            e.NewObject = new WorkerAddress { Id = Guid.Empty, WorkerId = CurrentWorker.Id };

        private async Task bindSrcWorkerAddress_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            var bindSrc = (BindingSource) sender;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    bindSrc.Position = e.NewIndex;
                    break;
                // The same rule as for workers applies: an address row with an empty id is not
                // saved.
                case ListChangedType.ItemChanged
                    when CurrentWorkerAddress.Id != Guid.Empty:
                    bindSrc.RaiseListChangedEvents = false;
                    try
                    {
                        await _command.SaveWorkerAddressAsync(CurrentWorkerAddress);
                    }
                    finally
                    {
                        bindSrc.RaiseListChangedEvents = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// A new cost row starts unsaved and is linked to CurrentWorker.
        /// </summary>
        private void bindSrcWorkerAdditionalCost_AddingNew(object sender, AddingNewEventArgs e) => 
            e.NewObject = new WorkerAdditionalCost { Id = Guid.Empty, WorkerId = CurrentWorker.Id };


        private async Task bindSrcWorkerAdditionalCost_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            var bindSrc = (BindingSource) sender;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    bindSrc.Position = e.NewIndex;
                    break;
                case ListChangedType.ItemChanged 
                    when CurrentWorkerAdditionalCost.Id != Guid.Empty:
                    bindSrc.RaiseListChangedEvents = false;
                    try
                    {
                        // Unlike the address and fee-code saves, the cost save also receives the
                        // current worker.
                        await _command.SaveWorkerAdditionalCostAsync(CurrentWorkerAdditionalCost, CurrentWorker);
                    }
                    finally
                    {
                        bindSrc.RaiseListChangedEvents = true;
                    }
                    break;
            }
        }


        private void bindSrcWorkerAdditionalFeeCode_AddingNew(object sender, AddingNewEventArgs e) => 
            e.NewObject = new WorkerAdditionalFeeCode { Id = Guid.Empty, WorkerId = CurrentWorker.Id };


        private async Task bindSrcWorkerAdditionalFeeCode_ListChangedAsync(object sender, ListChangedEventArgs e)
        {
            var bindSrc = (BindingSource)sender;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    bindSrc.Position = e.NewIndex;
                    break;
                // This guard also checks for a null current row before reading its Id.
                case ListChangedType.ItemChanged 
                    when CurrentWorkerAdditionalFeeCode != null && CurrentWorkerAdditionalFeeCode.Id != Guid.Empty:
                    bindSrc.RaiseListChangedEvents = false;
                    try
                    {
                        await _command.SaveWorkerAdditionalFeeCodeAsync(CurrentWorkerAdditionalFeeCode);
                    }
                    finally
                    {
                        bindSrc.RaiseListChangedEvents = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Name cells of existing rows are painted in the system Control colour. The new-item row
        /// keeps the normal look, because names are entered there.
        /// </summary>
        private void GrdvWorker_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle != GridControl.NewItemRowHandle)
            {
                if (e.Column == colFirstname || e.Column == colLastname)
                {
                    e.Appearance.BackColor = System.Drawing.SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// Editing is cancelled only for the first- and last-name cells outside the new-item row.
        /// If the sender is not a GridView, editing is allowed.
        /// </summary>
        private void GrdvWorker_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var grd = sender as GridView;

            if (grd != null)
                e.Cancel = grd.FocusedRowHandle != GridControl.NewItemRowHandle &&
                           (grd.FocusedColumn == colFirstname || grd.FocusedColumn == colLastname);
        }

        /// <summary>
        /// Rejects a Code equal to another worker's code; the current worker is excluded by Id, so
        /// re-entering its own code passes. Example: with codes "A" and "B", typing "A" on the "B"
        /// row is invalid. The comparison is an exact, case-sensitive string match.
        /// </summary>
        private void grdvWorker_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (((GridView)sender).FocusedColumn.Equals(colCode) && Workers.Any(p => p.Code == (string)e.Value && p.Id != CurrentWorker.Id))
            {
                e.Valid = false;
                e.ErrorText = Misazo.MeldeVan.ResourceBank.Properties.Resources.CodeMustBeUnique;
            }
        }

        /// <summary>
        /// A time-ordered version 7 Guid is assigned once, only to a newly added row that still has
        /// the empty id.
        /// </summary>
        private void grdvWorker_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (CurrentWorker.IsAdded() && CurrentWorker.Id == Guid.Empty)
            {
                CurrentWorker.Id = Guid.CreateVersion7();
            }
        }

        /// <summary>
        /// Handles above -1 are data rows; the negative handles, such as the new-item row, disable
        /// the tabs. For a data row, the command is told the new worker under the progress bar.
        /// ShowEditor then opens the editor in the focused cell in either case.
        /// </summary>
        private async Task grdvWorker_FocusedRowChangedAsync(object sender, FocusedRowChangedEventArgs e) 
        {
            // If no data row is focused, disable tabs.
            if (grdvWorker.FocusedRowHandle > -1)
            {
                await WithProgressBarAsync(() => _command.SelectedWorkerChangedAsync(CurrentWorker));
                xtraTabControlWorkers.Enabled = true;
            }
            else
            {
                xtraTabControlWorkers.Enabled = false;
            }
            grdvWorker.ShowEditor();
        }
        /// <summary>
        /// Moving between columns opens the editor at once, matching the focused-row handler.
        /// </summary>
        private void grdvWorker_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) => grdvWorker.ShowEditor();
        /// <summary>
        /// Only the Delete key starts a delete; every other key returns a completed task.
        /// </summary>
        private Task grdvWorker_KeyUpAsync(object sender, System.Windows.Forms.KeyEventArgs e) => 
            e.KeyCode != System.Windows.Forms.Keys.Delete ? Task.CompletedTask : TryDeleteSelectedWorkersAsync();
        private void grdvWorkerAddress_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            // Like the other ValidateRow handlers, the id is assigned only once, when the new
            // address row is committed.
            if (CurrentWorkerAddress.IsAdded() && CurrentWorkerAddress.Id == Guid.Empty)
            {
                CurrentWorkerAddress.Id = Guid.CreateVersion7();
            }
        }

        private Task grdvWorkerAddress_KeyUpAsync(object sender, System.Windows.Forms.KeyEventArgs e) => 
            e.KeyCode != System.Windows.Forms.Keys.Delete ? Task.CompletedTask : TryDeleteWorkerAddressesAsync();

        /// <summary>
        /// A new fee-code row whose FeeCodeId cell is still the empty Guid is rejected with a
        /// column error and receives no id. The unboxing cast expects that cell to hold a Guid.
        /// </summary>
        private void grdvWorkerAdditionalFeeCode_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (CurrentWorkerAdditionalFeeCode.IsAdded() && CurrentWorkerAdditionalFeeCode.Id == Guid.Empty)
            {
                var view = (GridView) sender;
                if ((Guid) view.GetRowCellValue(e.RowHandle, colFeeCodeID) == Guid.Empty)
                {
                    e.Valid = false;
                    view.SetColumnError(colFeeCodeID, Misazo.MeldeVan.ResourceBank.Properties.Resources.FeeCodeCantBeEmpty);
                    return;
                }

                CurrentWorkerAdditionalFeeCode.Id = Guid.CreateVersion7();
            }
        }

        /// <summary>
        /// NoAction suppresses the grid's default invalid-row message, so only the column error set
        /// in ValidateRow is shown.
        /// </summary>
        private void grdvWorkerAdditionalFeeCode_InvalidRowException(object sender, InvalidRowExceptionEventArgs e) => 
            e.ExceptionMode = ExceptionMode.NoAction;

        private Task grdvWorkerAdditionalFeeCode_KeyUpAsync(object sender, System.Windows.Forms.KeyEventArgs e) =>
            e.KeyCode != System.Windows.Forms.Keys.Delete ? Task.CompletedTask : TryDeleteWorkerAddFeeCodeAsync();

        /// <summary>
        /// Each time the fee-code editor opens, its choices are narrowed to codes not already on
        /// the worker. Example: FeeCodes X, Y and Z with X already assigned leaves Y and Z.
        /// </summary>
        private void grdvWorkerAdditionalFeeCode_ShownEditor(object sender, EventArgs e)
        {
            var grd = (GridView)sender;
            if (grd.FocusedColumn.Equals(colFeeCodeID))
            {
                if (grd.ActiveEditor is LookUpEdit lookUp)
                    lookUp.Properties.DataSource = FeeCodes.FindAll(c => !WorkerAdditionalFeeCodes.Select(w => w.FeeCodeId).Contains(c.Id));
            }
        }

        /// <summary>
        /// The read-only description column is filled by looking up the row's FeeCodeId in
        /// FeeCodes. The value stays unset when the row or the code is not found.
        /// </summary>
        private void grdvWorkerAdditionalFeeCode_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.Equals(colFeeCodeDescription) && e.IsGetData)
            {
                var row = e.Row;
                var workerFeeCode = row as WorkerAdditionalFeeCode;
                if (workerFeeCode != null)
                {
                    var feeCode = FeeCodes.Find(c => c.Id == workerFeeCode.FeeCodeId);
                    if (feeCode != null)
                    {
                        e.Value = feeCode.Description;
                    }
                }
            }
        }


        private void grdvWorkerAdditionalCost_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            if (CurrentWorkerAdditionalCost.IsAdded() && CurrentWorkerAdditionalCost.Id == Guid.Empty)
            {
                CurrentWorkerAdditionalCost.Id = Guid.CreateVersion7();
            }
        }

        private Task grdvWorkerAdditionalCost_KeyUpAsync(object sender, System.Windows.Forms.KeyEventArgs e) => 
            e.KeyCode != System.Windows.Forms.Keys.Delete ? Task.CompletedTask : TryDeleteWorkerAddCostAsync();

        /// <summary>
        /// The group name is found by ListSourceRowIndex in Resources, so the popup's rows must
        /// line up with that list. A resource with no group leaves the value empty. The view groups
        /// and sorts on this column, which collects resources by group.
        /// </summary>
        private void gridLookUpEdit1View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.Equals(colResourceGroupName) && e.IsGetData)
            {
                var resource = Resources[e.ListSourceRowIndex];
                if (resource.ResourceGroup != null)
                {
                    e.Value = resource.ResourceGroup.Name;
                }
            }
        }

        /// <summary>
        /// Matches the column by FieldName rather than by instance, and fills the repository
        /// popup's group column the same way as the handler above.
        /// </summary>
        private void repositoryItemGridLookUpEdit1View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == colResourceGroup.FieldName && e.IsGetData)
            {
                var resource = Resources[e.ListSourceRowIndex];
                if (resource.ResourceGroup != null)
                {
                    e.Value = resource.ResourceGroup.Name;
                }
            }
        }

        /// <summary>
        /// Printing is left entirely to the command.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e) => _command.Print();

        /// <summary>
        /// Works only for a saved worker. The dialog is prefilled with the current names, and on OK
        /// the names are copied back and saved with list events off. RefreshDataSource then redraws
        /// the grid, because no ListChanged was raised.
        /// </summary>
        private async Task btnEditName_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            var worker = CurrentWorker;
            if (worker != null && worker.Id != Guid.Empty)
            {
                using (var form = new ChangeWorkerName())
                {
                    form.Firstname = worker.Firstname;
                    form.Lastname = worker.Lastname;
                    form.Caption = Misazo.MeldeVan.ResourceBank.Properties.Resources.ChangeName;
                    // Show here returns a DialogResult, which decides whether the names are
                    // applied.
                    var res = form.Show();
                    if (res == System.Windows.Forms.DialogResult.OK)
                    {
                        bindSrcWorker.RaiseListChangedEvents = false;

                        worker.Firstname = form.Firstname;
                        worker.Lastname = form.Lastname;
                        try
                        {
                            await _command.SaveWorkerAsync(CurrentWorker);
                        }
                        finally
                        {
                            bindSrcWorker.RaiseListChangedEvents = true;
                        }
                        grdcWorker.RefreshDataSource();
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, the command returns the ids of the workers it removed, and those are
        /// dropped from the local list while events are off. Example: a list of a, b and c with
        /// returned ids a and c leaves b. The grid is then refreshed and listeners notified.
        /// </summary>
        private async Task barButtonItem2_ItemClickAsync(object sender, ItemClickEventArgs e)
        {
            if (ShowYesNoWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.DeleteUnusedWorkers))
            {
                bindSrcWorker.RaiseListChangedEvents = false;
                try
                {
                    var workerIds = await _command.DeleteUnusedWorkersAsync();

                    Workers.RemoveAll(c => workerIds.Contains(c.Id));
                }
                finally
                {
                    bindSrcWorker.RaiseListChangedEvents = true;
                }

                grdvWorker.ClearSelection();
                grdvWorker.RefreshData();
                WorkersModified(this, EventArgs.Empty);

                ToggleDeleteUnused();
            }
        }
        /// <summary>
        /// Also removes the default ascending Lastname sort set in the designer.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e) => grdvWorker.ClearSorting();
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e) =>
            _command.ShowHelp(HelpChapters.ResourceBank_Register_Workers);

        /// <summary>
        /// After confirmation, the selected workers go to the command with list events off. The
        /// Workers list is not edited in this method; the grid's data is refreshed after the
        /// command returns.
        /// </summary>
        private async Task TryDeleteSelectedWorkersAsync()
        {
            if (ShowYesNoWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.DeleteSelectedWorkers))
            {
                bindSrcWorker.RaiseListChangedEvents = false;
                try
                {
                    await _command.DeleteWorkersAsync(SelectedWorkers);
                }
                finally
                {
                    bindSrcWorker.RaiseListChangedEvents = true;
                }

                grdvWorker.ClearSelection();
                grdvWorker.RefreshData();
                WorkersModified(this, EventArgs.Empty);

                ToggleDeleteUnused();
            }
        }

        /// <summary>
        /// Same pattern for addresses, without notifying WorkersModified.
        /// </summary>
        private async Task TryDeleteWorkerAddressesAsync()
        {
            if (ShowYesNoWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.DeleteWorkerAddresses))
            {
                bindSrcWorkerAddress.RaiseListChangedEvents = false;
                try
                {
                    await _command.DeleteWorkerAddressesAsync(SelectedWorkerAddresses);
                }
                finally
                {
                    bindSrcWorkerAddress.RaiseListChangedEvents = true;
                }

                grdvWorkerAddress.ClearSelection();
                grdvWorkerAddress.RefreshData();
            }
        }

        private async Task TryDeleteWorkerAddFeeCodeAsync()
        {
            if (ShowYesNoWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.DeleteWorkerAddFeeCode))
            {
                bindSrcWorkerAdditionalFeeCode.RaiseListChangedEvents = false;
                try
                {
                    await _command.DeleteWorkerAdditionalFeeCodesAsync(SelectedWorkerAdditionalFeeCodes);
                }
                finally
                {
                    bindSrcWorkerAdditionalFeeCode.RaiseListChangedEvents = true;
                }

                grdvWorkerAdditionalFeeCode.ClearSelection();
                grdvWorkerAdditionalFeeCode.RefreshData();
            }
        }

        /// <summary>
        /// The cost delete also passes CurrentWorker, matching the cost save.
        /// </summary>
        private async Task TryDeleteWorkerAddCostAsync()
        {
            if (ShowYesNoWarning(Misazo.MeldeVan.ResourceBank.Properties.Resources.DeleteWorkerAddCost))
            {
                bindSrcWorkerAdditionalCost.RaiseListChangedEvents = false;
                try
                {
                    await _command.DeleteWorkerAdditionalCostsAsync(SelectedWorkerAdditionalCosts, CurrentWorker);
                }
                finally
                {
                    bindSrcWorkerAdditionalCost.RaiseListChangedEvents = true;
                }

                grdvWorkerAdditionalCost.ClearSelection();
                grdvWorkerAdditionalCost.RefreshData();
            }
        }

        /// <summary>
        /// Enabled only with the write right and a non-empty list. A null Workers list makes the
        /// comparison false, which disables the button.
        /// </summary>
        private void ToggleDeleteUnused()
        {
            barButtonItem2.Enabled = _command.HasWriteRight(Domain.Enums.Right.WorkersWorkers) && Workers?.Any() == true;
        }


        /// <summary>
        /// A single right governs every editable grid and field in the view; without it the data
        /// stays visible but read-only.
        /// </summary>
        private void CheckRights()
        {
            var hasRight = _command.HasWriteRight(Domain.Enums.Right.WorkersWorkers);

            grdvWorker.OptionsBehavior.Editable = hasRight;
            ToggleDeleteUnused();

            grdvWorkerAddress.OptionsBehavior.Editable = hasRight;
            editAddress.Enabled = hasRight;
            editZip.Enabled = hasRight;
            editPlace.Enabled = hasRight;

            grdvWorkerAdditionalFeeCode.OptionsBehavior.Editable = hasRight;
            grdvWorkerAdditionalCost.OptionsBehavior.Editable = hasRight;
            editResource.Enabled = hasRight;
            editUnitCost.Enabled = hasRight;
            textEdit4.Enabled = hasRight;
            textEdit3.Enabled = hasRight;
            // The field is already read-only in the designer; only its enabled state follows the
            // right here.
            editWorkerUnitCost.Enabled = hasRight;
        }
    }
}
