using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

partial class PostnrLevelsView
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        gcLevels = new DevExpress.XtraGrid.GridControl();
        bindSrcLevel = new System.Windows.Forms.BindingSource(components);
        gvLevels = new GridView();
        colLevel = new DevExpress.XtraGrid.Columns.GridColumn();
        colName = new DevExpress.XtraGrid.Columns.GridColumn();
        colPostnrType = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryPostnrTypes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        colIsNumeric = new DevExpress.XtraGrid.Columns.GridColumn();
        colMinLength = new DevExpress.XtraGrid.Columns.GridColumn();
        colMaxLength = new DevExpress.XtraGrid.Columns.GridColumn();
        colIllegalSymbols = new DevExpress.XtraGrid.Columns.GridColumn();
        colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        barRegenerate = new DevExpress.XtraBars.BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)gcLevels).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcLevel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gvLevels).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryPostnrTypes).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        // 
        // gcLevels
        // 
        gcLevels.DataSource = bindSrcLevel;
        gcLevels.Dock = System.Windows.Forms.DockStyle.Fill;
        gcLevels.MainView = gvLevels;
        gcLevels.Name = "gcLevels";
        gcLevels.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryPostnrTypes });
        gcLevels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvLevels });
        // 
        // gvLevels
        // 
        gvLevels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colLevel, colName, colPostnrType, colIsNumeric, colMinLength, colMaxLength, colIllegalSymbols, colIsActive });
        gvLevels.GridControl = gcLevels;
        gvLevels.Name = "gvLevels";
        gvLevels.OptionsCustomization.AllowSort = false;
        gvLevels.OptionsDetail.EnableMasterViewMode = false;
        gvLevels.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
        gvLevels.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        gvLevels.OptionsView.ShowGroupPanel = false;
        gvLevels.ShowingEditor += gvLevels_ShowingEditor;
        gvLevels.ValidatingEditor += gvLevels_ValidatingEditor;
        gvLevels.CustomUnboundColumnData += gvLevels_CustomUnboundColumnData;
        // 
        // colLevel
        // 
        colLevel.Caption = Properties.Resources.Level;
        colLevel.FieldName = "colLevel";
        colLevel.Name = "colLevel";
        colLevel.OptionsColumn.AllowEdit = false;
        colLevel.OptionsColumn.FixedWidth = true;
        colLevel.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
        colLevel.Visible = true;
        colLevel.VisibleIndex = 0;
        colLevel.Width = 50;
        // 
        // colName
        // 
        colName.Caption = Properties.Resources.Name;
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.Visible = true;
        colName.VisibleIndex = 1;
        colName.Width = 150;
        // 
        // colPostnrType
        // 
        colPostnrType.Caption = Properties.Resources.Type;
        colPostnrType.ColumnEdit = repositoryPostnrTypes;
        colPostnrType.FieldName = "PostnrType";
        colPostnrType.Name = "colPostnrType";
        colPostnrType.Visible = true;
        colPostnrType.VisibleIndex = 2;
        colPostnrType.Width = 150;
        // 
        // repositoryPostnrTypes
        // 
        repositoryPostnrTypes.DisplayMember = "Text";
        repositoryPostnrTypes.Name = "repositoryPostnrTypes";
        repositoryPostnrTypes.ShowFooter = false;
        repositoryPostnrTypes.ShowHeader = false;
        repositoryPostnrTypes.ValueMember = "Value";
        // 
        // colIsNumeric
        // 
        colIsNumeric.Caption = Properties.Resources.Numeric;
        colIsNumeric.FieldName = "IsNumeric";
        colIsNumeric.Name = "colIsNumeric";
        colIsNumeric.OptionsColumn.FixedWidth = true;
        colIsNumeric.Visible = true;
        colIsNumeric.VisibleIndex = 3;
        colIsNumeric.Width = 60;
        // 
        // colMinLength
        // 
        colMinLength.Caption = Properties.Resources.MinLength;
        colMinLength.FieldName = "MinLength";
        colMinLength.Name = "colMinLength";
        colMinLength.Visible = true;
        colMinLength.VisibleIndex = 4;
        colMinLength.Width = 70;
        // 
        // colMaxLength
        // 
        colMaxLength.Caption = Properties.Resources.MaxLength;
        colMaxLength.FieldName = "MaxLength";
        colMaxLength.Name = "colMaxLength";
        colMaxLength.Visible = true;
        colMaxLength.VisibleIndex = 5;
        colMaxLength.Width = 70;
        // 
        // colIllegalSymbols
        // 
        colIllegalSymbols.Caption = Properties.Resources.IllegalSymbols;
        colIllegalSymbols.FieldName = "IllegalSymbols";
        colIllegalSymbols.Name = "colIllegalSymbols";
        colIllegalSymbols.Visible = true;
        colIllegalSymbols.VisibleIndex = 6;
        colIllegalSymbols.Width = 90;
        // 
        // colIsActive
        // 
        colIsActive.Caption = Properties.Resources.Active;
        colIsActive.FieldName = "IsActive";
        colIsActive.Name = "colIsActive";
        colIsActive.OptionsColumn.FixedWidth = true;
        colIsActive.Visible = true;
        colIsActive.VisibleIndex = 7;
        colIsActive.Width = 60;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barRegenerate });
        barManager1.MaxItemId = 1;
        // 
        // bar1
        // 
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barRegenerate) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.UseWholeRow = true;
        // 
        // barRegenerate
        // 
        barRegenerate.Caption = Properties.Resources.RegenerateChapters;
        barRegenerate.Id = 0;
        barRegenerate.Name = "barRegenerate";
        // 
        // barDockControlTop
        // 
        barDockControlTop.CausesValidation = false;
        barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        barDockControlTop.Manager = barManager1;
        // 
        // barDockControlBottom
        // 
        barDockControlBottom.CausesValidation = false;
        barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        barDockControlBottom.Manager = barManager1;
        // 
        // barDockControlLeft
        // 
        barDockControlLeft.CausesValidation = false;
        barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        barDockControlLeft.Manager = barManager1;
        // 
        // barDockControlRight
        // 
        barDockControlRight.CausesValidation = false;
        barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        barDockControlRight.Manager = barManager1;
        // 
        // PostnrLevelsView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(gcLevels);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "PostnrLevelsView";
        Size = new System.Drawing.Size(700, 300);
        ((System.ComponentModel.ISupportInitialize)gcLevels).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcLevel).EndInit();
        ((System.ComponentModel.ISupportInitialize)gvLevels).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryPostnrTypes).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private DevExpress.XtraGrid.GridControl gcLevels;
    private System.Windows.Forms.BindingSource bindSrcLevel;
    private Controls.GridView gvLevels;
    private DevExpress.XtraGrid.Columns.GridColumn colLevel;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colPostnrType;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryPostnrTypes;
    private DevExpress.XtraGrid.Columns.GridColumn colIsNumeric;
    private DevExpress.XtraGrid.Columns.GridColumn colMinLength;
    private DevExpress.XtraGrid.Columns.GridColumn colMaxLength;
    private DevExpress.XtraGrid.Columns.GridColumn colIllegalSymbols;
    private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarButtonItem barRegenerate;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
}
