/*
 * Shows fee codes in an editable grid bound through a BindingSource and hands loading, saving and
 * deleting to an injected command object. ViewReadyAsync lets the command load first, sets
 * editability from the write right, and only then attaches the list, row and editor handlers. Rows
 * for which IsAdded() holds are validated at row level and get a version-7 Guid when accepted.
 * Existing rows are checked per editor and saved on ItemChanged. Percent and FixedCost exclude
 * each other, and the delete-unused button is enabled only while the list has items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.FeeCode;

[Localization("81d0c9d0-b0d3-411e-95f8-61e47bce72c8")]
public class FeeCodeView : UserControlWithProgressBar, IFeeCodeView
{
    private readonly ILayoutManager _layoutManager;
    /// <summary>
    /// Every load, right check, save and delete goes through this; WithCommand can replace it, and
    /// later handlers use whichever command was set last.
    /// </summary>
    private IFeeCodeViewCommand _command;

    private IContainer components;
    private BindingSource bindSrcFeeCode;
    private DevExpress.XtraGrid.GridControl grdcFeeCode;
    private GridColumn colCode;
    private GridColumn colDescription;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiEditDescription;
    private GridColumn colUnit;
    private GridColumn colPercent;
    private GridColumn colFixedCost;
    private GridColumn colShowInTimeStat;
    private GridColumn colAddFees;
    private GridColumn colAddSocialCost;
    private GridColumn colIsMachineFeeCode;
    private GridColumn colAddReviewer;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit rpiTextEditDescription;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private Misazo.MeldeVan.Controls.GridView grdvFeeCode;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem btnDeleteUnused;

    public void WithCommand(IFeeCodeViewCommand command)
    {
        _command = command;
    }

    public FeeCodeView(ILayoutManager layoutManager, IFeeCodeViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;

        InitializeComponent();

        // The predicate always returns true, so the menu item is always offered; it runs the same
        // routine as the Delete key.
        grdvFeeCode.AddAsyncDeleteMenuItem(() => true, TryDeleteSelectedFeeCodesAsync);

        groupControl1.Text = Resources.Feecodes;
        grdvFeeCode.OnAsyncKeyUp(grdvFeeCode_KeyUpAsync);
        btnDeleteUnused.OnAsyncItemClick(btnDeleteUnused_ItemClickAsync, false);
    }

    public List<Domain.Entities.FeeCode> FeeCodes
    {
        // Returns null while DataSource is still the design-time type set in InitializeComponent,
        // or any source that isn't a List.
        get => bindSrcFeeCode.DataSource as List<Domain.Entities.FeeCode>;
        set => bindSrcFeeCode.DataSource = value;
    }

    private Domain.Entities.FeeCode CurrentFeeCode => bindSrcFeeCode.Current as Domain.Entities.FeeCode;

    private List<Domain.Entities.FeeCode> SelectedFeeCodes => grdvFeeCode.GetSelectedRows<Domain.Entities.FeeCode>();

    protected override async Task ViewReadyAsync()
    {
        this.ShowProgressBar(false);

        await _command.ViewReadyAsync();

        // The interface default returns false, so a command that doesn't override
        // HasWriteRightAsync leaves the grid read-only.
        grdvFeeCode.OptionsBehavior.Editable = await _command.HasWriteRightAsync(Domain.Enums.Right.SettingsFeeCodes);

        this.HideProgressBar();

        SetUiState();

        // Subscribed only after the command's load has finished, so nothing the load does to the
        // list reaches these handlers.
        bindSrcFeeCode.AddingNew += bindSrcFeeCode_AddingNew;
        bindSrcFeeCode.OnAsyncListChanged(bindSrcFeeCode_ListChangedAsync);

        _layoutManager.ApplyLayout(grdvFeeCode, null);

        grdvFeeCode.CellValueChanging += grdvFeeCode_CellValueChanging;
        grdvFeeCode.ValidateRow += grdvFeeCode_ValidateRow;
        grdvFeeCode.ValidatingEditor += grdvFeeCode_ValidatingEditor;
    }

    /// <summary>
    /// Keeps Percent and FixedCost exclusive while the user edits: if Percent is 5 and the user
    /// enters 100 in FixedCost, Percent becomes 0 on that row.
    /// </summary>
    private void grdvFeeCode_CellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        if (e.Column == colFixedCost)
        {
            if (grdvFeeCode.GetRow(e.RowHandle) is Domain.Entities.FeeCode feeCode)
            {
                // Notifications are suspended so that the zeroing is not forwarded as ItemChanged,
                // which would start a save in the middle of the edit.
                bindSrcFeeCode.RaiseListChangedEvents = false;
                feeCode.Percent = 0;
                bindSrcFeeCode.RaiseListChangedEvents = true;
            }
        }
        else if (e.Column == colPercent)
        {
            if (grdvFeeCode.GetRow(e.RowHandle) is Domain.Entities.FeeCode feeCode)
            {
                bindSrcFeeCode.RaiseListChangedEvents = false;
                feeCode.FixedCost = 0;
                bindSrcFeeCode.RaiseListChangedEvents = true;
            }
        }
    }

    private void bindSrcFeeCode_AddingNew(object sender, AddingNewEventArgs e)
    {
        // An empty Id marks the row as unsaved; the ListChanged handler skips saving it until
        // ValidateRow assigns a real Id.
        e.NewObject = new Domain.Entities.FeeCode { Id = Guid.Empty };
    }

    private async Task bindSrcFeeCode_ListChangedAsync(object sender, ListChangedEventArgs e)
    {
        var bindingSource = (BindingSource)sender;

        switch (e.ListChangedType)
        {
            case ListChangedType.ItemAdded:
                // Moves currency to the new row so that CurrentFeeCode refers to it during
                // validation.
                bindSrcFeeCode.Position = e.NewIndex;

                break;
            case ListChangedType.ItemChanged:
                // Saves CurrentFeeCode, not the item at e.NewIndex. Rows that still have an empty
                // Id are skipped.
                if (CurrentFeeCode.Id != Guid.Empty)
                {
                    // Suspended so that changes made while saving don't re-enter this handler; the
                    // finally block restores notifications even if the save throws.
                    bindingSource.RaiseListChangedEvents = false;
                    try
                    {
                        await WithProgressBarAsync(() => _command.SaveAsync(CurrentFeeCode), false);
                    }
                    finally
                    {
                        bindingSource.RaiseListChangedEvents = true;
                    }

                    SetUiState();
                }

                break;
        }
    }

    /// <summary>
    /// For rows flagged by IsAdded, the code must be non-empty and unique, and Percent and
    /// FixedCost must not both be positive. On success the row gets its Id, which makes later
    /// changes save it.
    /// </summary>
    private void grdvFeeCode_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
        var feeCode = grdvFeeCode.GetRow(e.RowHandle) as Domain.Entities.FeeCode;

        if (CurrentFeeCode.IsAdded())
        {
            var code = (string)view.GetRowCellValue(e.RowHandle, colCode);

            if (string.IsNullOrEmpty(code))
            {
                e.Valid = false;
                view.SetColumnError(colCode, Resources.CodeCantBeEmpty);
                return;
            }

            // Ordinal comparison, so "a1" and "A1" count as different codes. A new row whose Id is
            // still empty skips itself here.
            if (FeeCodes.Any(p => p.Code == code && p.Id != CurrentFeeCode.Id))
            {
                e.Valid = false;
                view.SetColumnError(colCode, Resources.CodeShouldBeUnique);
                return;
            }

            if (feeCode != null && feeCode.Percent > 0 && feeCode.FixedCost > 0)
            {
                e.Valid = false;
                view.SetColumnError(colFixedCost, Resources.DoubleValues);
                view.SetColumnError(colPercent, Resources.DoubleValues);

                return;
            }

            CurrentFeeCode.Id = Guid.CreateVersion7();
        }
    }

    /// <summary>
    /// NoAction suppresses the grid's own error dialog, so the column errors set in ValidateRow are
    /// the only feedback.
    /// </summary>
    private void grdvFeeCode_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Checks the Code editor of existing rows before the value is committed, using the same empty
    /// and unique rules. Added rows are left to ValidateRow.
    /// </summary>
    private void grdvFeeCode_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

        if (!CurrentFeeCode.IsAdded() && view.FocusedColumn.Equals(colCode))
        {
            var code = e.Value as string;

            if (string.IsNullOrEmpty(code))
            {
                e.ErrorText = Resources.CodeCantBeEmpty;
                e.Valid = false;

                return;
            }

            if (FeeCodes.Any(p => p.Code == code && p.Id != CurrentFeeCode.Id))
            {
                e.ErrorText = Resources.CodeShouldBeUnique;
                e.Valid = false;
            }
        }
    }

    private Task grdvFeeCode_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Delete)
        {
            return Task.CompletedTask;
        }

        return TryDeleteSelectedFeeCodesAsync();
    }

    /// <summary>
    /// Asks for confirmation. The command returns the Ids it deleted, and the matching rows are
    /// dropped from the local list.
    /// </summary>
    private async Task btnDeleteUnused_ItemClickAsync(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (ShowYesNoWarning(Resources.DeleteUnusedFeecodes, null))
        {
            var deletedIds = await WithProgressBarAsync<HashSet<Guid>>(_command.DeleteUnusedFeeCodesAsync, false);

            // RemoveAll works on the underlying List and bypasses BindingSource notifications,
            // which is why RefreshData follows.
            FeeCodes.RemoveAll(c => deletedIds.Contains(c.Id));
            SetUiState();
        }

        grdvFeeCode.RefreshData();
    }

    /// <summary>
    /// Passes the multi-selected rows to the command and doesn't remove them from FeeCodes itself;
    /// RefreshData then redraws whatever the list holds.
    /// </summary>
    private async Task TryDeleteSelectedFeeCodesAsync()
    {
        if (ShowYesNoWarning(Resources.Delete2, null))
        {
            bindSrcFeeCode.RaiseListChangedEvents = false;
            try
            {
                await WithProgressBarAsync(() => _command.DeleteAsync(SelectedFeeCodes), false);
            }
            finally
            {
                bindSrcFeeCode.RaiseListChangedEvents = true;
            }
            SetUiState();
        }

        // Runs whether the user confirmed or not.
        grdvFeeCode.ClearSelection();
        grdvFeeCode.RefreshData();
    }

    private void SetUiState()
    {
        // The lifted comparison gives false when FeeCodes is null, so the button is disabled then
        // as well as on an empty list.
        btnDeleteUnused.Enabled = FeeCodes?.Count > 0;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Columns bind to FeeCode properties by FieldName, and texts come from localized resources.
    /// MultiSelect feeds SelectedFeeCodes, and the bottom new-item row triggers AddingNew.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(FeeCodeView));
        bindSrcFeeCode = new BindingSource(components);
        grdcFeeCode = new DevExpress.XtraGrid.GridControl();
        grdvFeeCode = new Misazo.MeldeVan.Controls.GridView();
        colCode = new GridColumn();
        colDescription = new GridColumn();
        rpiTextEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        colUnit = new GridColumn();
        colPercent = new GridColumn();
        colFixedCost = new GridColumn();
        colShowInTimeStat = new GridColumn();
        colAddFees = new GridColumn();
        colAddSocialCost = new GridColumn();
        colIsMachineFeeCode = new GridColumn();
        colAddReviewer = new GridColumn();
        rpiEditDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
        groupControl1 = new DevExpress.XtraEditors.GroupControl();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        btnDeleteUnused = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((ISupportInitialize)bindSrcFeeCode).BeginInit();
        ((ISupportInitialize)grdcFeeCode).BeginInit();
        ((ISupportInitialize)grdvFeeCode).BeginInit();
        ((ISupportInitialize)rpiTextEditDescription).BeginInit();
        ((ISupportInitialize)rpiEditDescription).BeginInit();
        ((ISupportInitialize)groupControl1).BeginInit();
        groupControl1.SuspendLayout();
        ((ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        //
        // bindSrcFeeCode
        //
        bindSrcFeeCode.DataSource = typeof(Domain.Entities.FeeCode);
        //
        // grdcFeeCode
        //
        grdcFeeCode.DataSource = bindSrcFeeCode;
        resources.ApplyResources(grdcFeeCode, "grdcFeeCode");
        grdcFeeCode.MainView = grdvFeeCode;
        grdcFeeCode.Name = "grdcFeeCode";
        grdcFeeCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { rpiEditDescription, rpiTextEditDescription });
        grdcFeeCode.ViewCollection.AddRange(new BaseView[] { grdvFeeCode });
        //
        // grdvFeeCode
        //
        grdvFeeCode.Columns.AddRange(new GridColumn[] { colCode, colDescription, colUnit, colPercent, colFixedCost, colShowInTimeStat, colAddFees, colAddSocialCost, colIsMachineFeeCode, colAddReviewer });
        grdvFeeCode.GridControl = grdcFeeCode;
        grdvFeeCode.Name = "grdvFeeCode";
        grdvFeeCode.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
        grdvFeeCode.OptionsSelection.MultiSelect = true;
        grdvFeeCode.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        grdvFeeCode.OptionsView.ShowDetailButtons = false;
        grdvFeeCode.OptionsView.ShowGroupPanel = false;
        grdvFeeCode.InvalidRowException += grdvFeeCode_InvalidRowException;
        //
        // colCode
        //
        resources.ApplyResources(colCode, "colCode");
        colCode.FieldName = "Code";
        colCode.Name = "colCode";
        //
        // colDescription
        //
        resources.ApplyResources(colDescription, "colDescription");
        colDescription.ColumnEdit = rpiTextEditDescription;
        colDescription.FieldName = "Description";
        colDescription.Name = "colDescription";
        //
        // rpiTextEditDescription
        //
        resources.ApplyResources(rpiTextEditDescription, "rpiTextEditDescription");
        rpiTextEditDescription.Name = "rpiTextEditDescription";
        //
        // colUnit
        //
        resources.ApplyResources(colUnit, "colUnit");
        colUnit.FieldName = "Unit";
        colUnit.Name = "colUnit";
        //
        // colPercent
        //
        resources.ApplyResources(colPercent, "colPercent");
        colPercent.DisplayFormat.FormatString = "{0:n2}";
        colPercent.DisplayFormat.FormatType = FormatType.Numeric;
        colPercent.FieldName = "Percent";
        colPercent.Name = "colPercent";
        //
        // colFixedCost
        //
        resources.ApplyResources(colFixedCost, "colFixedCost");
        colFixedCost.DisplayFormat.FormatString = "{0:n2}";
        colFixedCost.DisplayFormat.FormatType = FormatType.Numeric;
        colFixedCost.FieldName = "FixedCost";
        colFixedCost.Name = "colFixedCost";
        //
        // colShowInTimeStat
        //
        resources.ApplyResources(colShowInTimeStat, "colShowInTimeStat");
        colShowInTimeStat.FieldName = "ShowInTimeStat";
        colShowInTimeStat.Name = "colShowInTimeStat";
        //
        // colAddFees
        //
        resources.ApplyResources(colAddFees, "colAddFees");
        colAddFees.DisplayFormat.FormatString = "{0:n2}";
        colAddFees.DisplayFormat.FormatType = FormatType.Numeric;
        colAddFees.FieldName = "AddFees";
        colAddFees.Name = "colAddFees";
        //
        // colAddSocialCost
        //
        resources.ApplyResources(colAddSocialCost, "colAddSocialCost");
        colAddSocialCost.FieldName = "AddSocialCost";
        colAddSocialCost.Name = "colAddSocialCost";
        //
        // colIsMachineFeeCode
        //
        resources.ApplyResources(colIsMachineFeeCode, "colIsMachineFeeCode");
        colIsMachineFeeCode.FieldName = "IsMachineFeeCode";
        colIsMachineFeeCode.Name = "colIsMachineFeeCode";
        //
        // colAddReviewer
        //
        resources.ApplyResources(colAddReviewer, "colAddReviewer");
        colAddReviewer.FieldName = "AddReviewer";
        colAddReviewer.Name = "colAddReviewer";
        //
        // rpiEditDescription
        //
        resources.ApplyResources(rpiEditDescription, "rpiEditDescription");
        rpiEditDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("rpiEditDescription.Buttons")) });
        rpiEditDescription.Name = "rpiEditDescription";
        //
        // groupControl1
        //
        groupControl1.Controls.Add(grdcFeeCode);
        resources.ApplyResources(groupControl1, "groupControl1");
        groupControl1.Name = "groupControl1";
        //
        // barManager1
        //
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnDeleteUnused });
        barManager1.MaxItemId = 1;
        //
        // bar1
        //
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnDeleteUnused) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        //
        // btnDeleteUnused
        //
        resources.ApplyResources(btnDeleteUnused, "btnDeleteUnused");
        btnDeleteUnused.Id = 0;
        btnDeleteUnused.Name = "btnDeleteUnused";
        //
        // barDockControlTop
        //
        barDockControlTop.CausesValidation = false;
        resources.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        //
        // barDockControlBottom
        //
        barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        //
        // barDockControlLeft
        //
        barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        //
        // barDockControlRight
        //
        barDockControlRight.CausesValidation = false;
        resources.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        //
        // FeeCodeView
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "FeeCodeView";
        ((ISupportInitialize)bindSrcFeeCode).EndInit();
        ((ISupportInitialize)grdcFeeCode).EndInit();
        ((ISupportInitialize)grdvFeeCode).EndInit();
        ((ISupportInitialize)rpiTextEditDescription).EndInit();
        ((ISupportInitialize)rpiEditDescription).EndInit();
        ((ISupportInitialize)groupControl1).EndInit();
        groupControl1.ResumeLayout(false);
        ((ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
