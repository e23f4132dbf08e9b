namespace Misazo.MeldeVan.ResourceBank.Views.Import;

partial class ImportView
{
    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ImportView));
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        gcSpreadsheet = new DevExpress.XtraEditors.GroupControl();
        spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);
        splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
        panelControl1 = new DevExpress.XtraEditors.PanelControl();
        layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        btnImport = new DevExpress.XtraEditors.SimpleButton();
        chkAddNewResources = new DevExpress.XtraEditors.CheckEdit();
        chkDeleteResources = new DevExpress.XtraEditors.CheckEdit();
        chkUpdateResources = new DevExpress.XtraEditors.CheckEdit();
        editNotInFile = new DevExpress.XtraEditors.TextEdit();
        editUnchanged = new DevExpress.XtraEditors.TextEdit();
        editChanged = new DevExpress.XtraEditors.TextEdit();
        editNewResources = new DevExpress.XtraEditors.TextEdit();
        chkIdentityOverlapping = new DevExpress.XtraEditors.CheckEdit();
        chkReadSelected = new DevExpress.XtraEditors.CheckEdit();
        editResourceBank = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcResourceBank = new System.Windows.Forms.BindingSource(components);
        editResourceGroup = new DevExpress.XtraEditors.LookUpEdit();
        bindSrcResourceGroup = new System.Windows.Forms.BindingSource(components);
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
        layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
        emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
        gcResourcesImport = new DevExpress.XtraEditors.GroupControl();
        grdcResource = new DevExpress.XtraGrid.GridControl();
        bindSrcResource = new System.Windows.Forms.BindingSource(components);
        grdvResource = new Misazo.MeldeVan.Controls.GridView();
        dockManager1 = new DevExpress.XtraBars.Docking.DockManager(components);
        dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
        dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gcSpreadsheet).BeginInit();
        gcSpreadsheet.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
        splitContainerControl2.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
        splitContainerControl2.Panel2.SuspendLayout();
        splitContainerControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chkAddNewResources.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkDeleteResources.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkUpdateResources.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editNotInFile.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editUnchanged.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editChanged.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editNewResources.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkIdentityOverlapping.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkReadSelected.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editResourceBank.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceBank).BeginInit();
        ((System.ComponentModel.ISupportInitialize)editResourceGroup.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gcResourcesImport).BeginInit();
        gcResourcesImport.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)grdcResource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)grdvResource).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).BeginInit();
        dockPanel1.SuspendLayout();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(gcSpreadsheet);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 428;
        // 
        // gcSpreadsheet
        // 
        gcSpreadsheet.Controls.Add(spreadsheetControl1);
        resources.ApplyResources(gcSpreadsheet, "gcSpreadsheet");
        gcSpreadsheet.Name = "gcSpreadsheet";
        // 
        // spreadsheetControl1
        // 
        resources.ApplyResources(spreadsheetControl1, "spreadsheetControl1");
        spreadsheetControl1.Name = "spreadsheetControl1";
        spreadsheetControl1.ToolTipController = toolTipController1;
        // 
        // toolTipController1
        // 
        toolTipController1.GetActiveObjectInfo += toolTipController1_GetActiveObjectInfo;
        // 
        // splitContainerControl2
        // 
        resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
        splitContainerControl2.Name = "splitContainerControl2";
        // 
        // splitContainerControl2.Panel1
        // 
        splitContainerControl2.Panel1.Controls.Add(panelControl1);
        resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
        // 
        // splitContainerControl2.Panel2
        // 
        splitContainerControl2.Panel2.Controls.Add(gcResourcesImport);
        resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
        splitContainerControl2.SplitterPosition = 290;
        // 
        // panelControl1
        // 
        panelControl1.Controls.Add(layoutControl1);
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Name = "panelControl1";
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(btnImport);
        layoutControl1.Controls.Add(chkAddNewResources);
        layoutControl1.Controls.Add(chkDeleteResources);
        layoutControl1.Controls.Add(chkUpdateResources);
        layoutControl1.Controls.Add(editNotInFile);
        layoutControl1.Controls.Add(editUnchanged);
        layoutControl1.Controls.Add(editChanged);
        layoutControl1.Controls.Add(editNewResources);
        layoutControl1.Controls.Add(chkIdentityOverlapping);
        layoutControl1.Controls.Add(chkReadSelected);
        layoutControl1.Controls.Add(editResourceBank);
        layoutControl1.Controls.Add(editResourceGroup);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(612, 413, 450, 400);
        layoutControl1.Root = layoutControlGroup1;
        // 
        // btnImport
        // 
        btnImport.Appearance.Options.UseImage = true;
        btnImport.AutoWidthInLayoutControl = true;
        resources.ApplyResources(btnImport, "btnImport");
        btnImport.Name = "btnImport";
        btnImport.StyleController = layoutControl1;
        // 
        // chkAddNewResources
        // 
        resources.ApplyResources(chkAddNewResources, "chkAddNewResources");
        chkAddNewResources.Name = "chkAddNewResources";
        chkAddNewResources.Properties.Caption = resources.GetString("chkAddNewResources.Properties.Caption");
        chkAddNewResources.StyleController = layoutControl1;
        // 
        // chkDeleteResources
        // 
        resources.ApplyResources(chkDeleteResources, "chkDeleteResources");
        chkDeleteResources.Name = "chkDeleteResources";
        chkDeleteResources.Properties.Caption = resources.GetString("chkDeleteResources.Properties.Caption");
        chkDeleteResources.StyleController = layoutControl1;
        // 
        // chkUpdateResources
        // 
        resources.ApplyResources(chkUpdateResources, "chkUpdateResources");
        chkUpdateResources.Name = "chkUpdateResources";
        chkUpdateResources.Properties.Caption = resources.GetString("chkUpdateResources.Properties.Caption");
        chkUpdateResources.StyleController = layoutControl1;
        // 
        // editNotInFile
        // 
        resources.ApplyResources(editNotInFile, "editNotInFile");
        editNotInFile.Name = "editNotInFile";
        editNotInFile.Properties.ReadOnly = true;
        editNotInFile.StyleController = layoutControl1;
        // 
        // editUnchanged
        // 
        resources.ApplyResources(editUnchanged, "editUnchanged");
        editUnchanged.Name = "editUnchanged";
        editUnchanged.Properties.ReadOnly = true;
        editUnchanged.StyleController = layoutControl1;
        // 
        // editChanged
        // 
        resources.ApplyResources(editChanged, "editChanged");
        editChanged.Name = "editChanged";
        editChanged.Properties.ReadOnly = true;
        editChanged.StyleController = layoutControl1;
        // 
        // editNewResources
        // 
        resources.ApplyResources(editNewResources, "editNewResources");
        editNewResources.Name = "editNewResources";
        editNewResources.Properties.ReadOnly = true;
        editNewResources.StyleController = layoutControl1;
        // 
        // chkIdentityOverlapping
        // 
        resources.ApplyResources(chkIdentityOverlapping, "chkIdentityOverlapping");
        chkIdentityOverlapping.Name = "chkIdentityOverlapping";
        chkIdentityOverlapping.Properties.Caption = resources.GetString("chkIdentityOverlapping.Properties.Caption");
        chkIdentityOverlapping.StyleController = layoutControl1;
        // 
        // chkReadSelected
        // 
        resources.ApplyResources(chkReadSelected, "chkReadSelected");
        chkReadSelected.Name = "chkReadSelected";
        chkReadSelected.Properties.Caption = resources.GetString("chkReadSelected.Properties.Caption");
        chkReadSelected.StyleController = layoutControl1;
        // 
        // editResourceBank
        // 
        resources.ApplyResources(editResourceBank, "editResourceBank");
        editResourceBank.Name = "editResourceBank";
        editResourceBank.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editResourceBank.Properties.Buttons"))
        });
        editResourceBank.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editResourceBank.Properties.Columns"),
                resources.GetString("editResourceBank.Properties.Columns1"),
                (int)resources.GetObject("editResourceBank.Properties.Columns2"),
                (DevExpress.Utils.FormatType)resources.GetObject("editResourceBank.Properties.Columns3"),
                resources.GetString("editResourceBank.Properties.Columns4"),
                (bool)resources.GetObject("editResourceBank.Properties.Columns5"),
                (DevExpress.Utils.HorzAlignment)resources.GetObject("editResourceBank.Properties.Columns6"),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("editResourceBank.Properties.Columns7"),
                (DevExpress.Utils.DefaultBoolean)resources.GetObject("editResourceBank.Properties.Columns8"))
        });
        editResourceBank.Properties.DataSource = bindSrcResourceBank;
        editResourceBank.Properties.DisplayMember = "NativeName";
        editResourceBank.Properties.ShowFooter = false;
        editResourceBank.Properties.ShowHeader = false;
        editResourceBank.Properties.ValueMember = "Id";
        editResourceBank.StyleController = layoutControl1;
        editResourceBank.EditValueChanged += editResourceBank_EditValueChanged;
        // 
        // bindSrcResourceBank
        // 
        bindSrcResourceBank.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceBank);
        // 
        // editResourceGroup
        // 
        resources.ApplyResources(editResourceGroup, "editResourceGroup");
        editResourceGroup.Name = "editResourceGroup";
        editResourceGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editResourceGroup.Properties.Buttons")),
            new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editResourceGroup.Properties.Buttons1"))
        });
        editResourceGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[]
        {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
                resources.GetString("editResourceGroup.Properties.Columns"),
                resources.GetString("editResourceGroup.Properties.Columns1"),
                (int)resources.GetObject("editResourceGroup.Properties.Columns2"),
                (DevExpress.Utils.FormatType)resources.GetObject("editResourceGroup.Properties.Columns3"),
                resources.GetString("editResourceGroup.Properties.Columns4"),
                (bool)resources.GetObject("editResourceGroup.Properties.Columns5"),
                (DevExpress.Utils.HorzAlignment)resources.GetObject("editResourceGroup.Properties.Columns6"),
                (DevExpress.Data.ColumnSortOrder)resources.GetObject("editResourceGroup.Properties.Columns7"),
                (DevExpress.Utils.DefaultBoolean)resources.GetObject("editResourceGroup.Properties.Columns8"))
        });
        editResourceGroup.Properties.DataSource = bindSrcResourceGroup;
        editResourceGroup.Properties.DisplayMember = "Name";
        editResourceGroup.Properties.ShowFooter = false;
        editResourceGroup.Properties.ShowHeader = false;
        editResourceGroup.Properties.ValueMember = "Id";
        editResourceGroup.StyleController = layoutControl1;
        // 
        // bindSrcResourceGroup
        // 
        bindSrcResourceGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourceGroup);
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
        {
            layoutControlItem1,
            emptySpaceItem1,
            layoutControlItem2,
            emptySpaceItem2,
            layoutControlItem3,
            layoutControlItem4,
            emptySpaceItem3,
            layoutControlItem5,
            layoutControlItem6,
            layoutControlItem7,
            layoutControlItem8,
            emptySpaceItem4,
            layoutControlItem9,
            layoutControlItem10,
            layoutControlItem11,
            layoutControlItem12,
            emptySpaceItem5
        });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.OptionsItemText.AlignControlsWithHiddenText = true;
        layoutControlGroup1.Size = new System.Drawing.Size(286, 409);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        layoutControlItem1.Control = editResourceBank;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new System.Drawing.Size(76, 13);
        // 
        // emptySpaceItem1
        // 
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
        emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new System.Drawing.Size(266, 10);
        emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem1.TextSize = new System.Drawing.Size(76, 0);
        // 
        // layoutControlItem2
        // 
        layoutControlItem2.Control = editResourceGroup;
        layoutControlItem2.Location = new System.Drawing.Point(0, 24);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new System.Drawing.Size(76, 13);
        // 
        // emptySpaceItem2
        // 
        emptySpaceItem2.AllowHotTrack = false;
        emptySpaceItem2.Location = new System.Drawing.Point(0, 104);
        emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem2.Name = "emptySpaceItem2";
        emptySpaceItem2.Size = new System.Drawing.Size(266, 10);
        emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem2.TextSize = new System.Drawing.Size(76, 0);
        // 
        // layoutControlItem3
        // 
        layoutControlItem3.Control = chkReadSelected;
        layoutControlItem3.Location = new System.Drawing.Point(0, 58);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new System.Drawing.Size(266, 23);
        layoutControlItem3.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem3.TextVisible = false;
        // 
        // layoutControlItem4
        // 
        layoutControlItem4.Control = chkIdentityOverlapping;
        layoutControlItem4.Location = new System.Drawing.Point(0, 81);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Size = new System.Drawing.Size(266, 23);
        layoutControlItem4.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem4.TextVisible = false;
        // 
        // emptySpaceItem3
        // 
        emptySpaceItem3.AllowHotTrack = false;
        emptySpaceItem3.Location = new System.Drawing.Point(0, 210);
        emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem3.Name = "emptySpaceItem3";
        emptySpaceItem3.Size = new System.Drawing.Size(266, 10);
        emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem3.TextSize = new System.Drawing.Size(76, 0);
        // 
        // layoutControlItem5
        // 
        layoutControlItem5.Control = editUnchanged;
        layoutControlItem5.Location = new System.Drawing.Point(0, 114);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem6
        // 
        layoutControlItem6.Control = editNewResources;
        layoutControlItem6.Location = new System.Drawing.Point(0, 138);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem7
        // 
        layoutControlItem7.Control = editChanged;
        layoutControlItem7.Location = new System.Drawing.Point(0, 162);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextSize = new System.Drawing.Size(76, 13);
        // 
        // layoutControlItem8
        // 
        layoutControlItem8.Control = editNotInFile;
        layoutControlItem8.Location = new System.Drawing.Point(0, 186);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new System.Drawing.Size(266, 24);
        resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
        layoutControlItem8.TextSize = new System.Drawing.Size(76, 13);
        // 
        // emptySpaceItem4
        // 
        emptySpaceItem4.AllowHotTrack = false;
        emptySpaceItem4.Location = new System.Drawing.Point(0, 325);
        emptySpaceItem4.Name = "emptySpaceItem4";
        emptySpaceItem4.Size = new System.Drawing.Size(266, 64);
        emptySpaceItem4.TextSize = new System.Drawing.Size(76, 0);
        // 
        // layoutControlItem9
        // 
        layoutControlItem9.Control = chkAddNewResources;
        layoutControlItem9.Location = new System.Drawing.Point(0, 220);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Size = new System.Drawing.Size(266, 23);
        layoutControlItem9.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem9.TextVisible = false;
        // 
        // layoutControlItem10
        // 
        layoutControlItem10.Control = chkUpdateResources;
        layoutControlItem10.Location = new System.Drawing.Point(0, 243);
        layoutControlItem10.Name = "layoutControlItem10";
        layoutControlItem10.Size = new System.Drawing.Size(266, 23);
        layoutControlItem10.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem10.TextVisible = false;
        // 
        // layoutControlItem11
        // 
        layoutControlItem11.Control = chkDeleteResources;
        layoutControlItem11.Location = new System.Drawing.Point(0, 266);
        layoutControlItem11.Name = "layoutControlItem11";
        layoutControlItem11.Size = new System.Drawing.Size(266, 23);
        layoutControlItem11.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem11.TextVisible = false;
        // 
        // layoutControlItem12
        // 
        layoutControlItem12.Control = btnImport;
        layoutControlItem12.Location = new System.Drawing.Point(0, 299);
        layoutControlItem12.Name = "layoutControlItem12";
        layoutControlItem12.Size = new System.Drawing.Size(266, 26);
        layoutControlItem12.TextSize = new System.Drawing.Size(76, 0);
        layoutControlItem12.TextVisible = false;
        // 
        // emptySpaceItem5
        // 
        emptySpaceItem5.AllowHotTrack = false;
        emptySpaceItem5.Location = new System.Drawing.Point(0, 289);
        emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
        emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
        emptySpaceItem5.Name = "emptySpaceItem5";
        emptySpaceItem5.Size = new System.Drawing.Size(266, 10);
        emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        emptySpaceItem5.TextSize = new System.Drawing.Size(76, 0);
        // 
        // gcResourcesImport
        // 
        gcResourcesImport.Controls.Add(grdcResource);
        resources.ApplyResources(gcResourcesImport, "gcResourcesImport");
        gcResourcesImport.Name = "gcResourcesImport";
        // 
        // grdcResource
        // 
        grdcResource.DataSource = bindSrcResource;
        resources.ApplyResources(grdcResource, "grdcResource");
        grdcResource.MainView = grdvResource;
        grdcResource.Name = "grdcResource";
        grdcResource.ToolTipController = toolTipController1;
        grdcResource.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvResource });
        // 
        // bindSrcResource
        // 
        bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
        // 
        // grdvResource
        // 
        grdvResource.GridControl = grdcResource;
        grdvResource.Name = "grdvResource";
        grdvResource.OptionsCustomization.AllowColumnMoving = false;
        grdvResource.OptionsCustomization.AllowFilter = false;
        grdvResource.OptionsCustomization.AllowGroup = false;
        grdvResource.OptionsMenu.EnableColumnMenu = false;
        grdvResource.OptionsSelection.MultiSelect = true;
        grdvResource.OptionsView.ShowDetailButtons = false;
        grdvResource.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
        grdvResource.OptionsView.ShowGroupPanel = false;
        grdvResource.CustomDrawCell += grdvResource_CustomDrawCell;
        grdvResource.CustomColumnDisplayText += grdvResource_CustomColumnDisplayText;
        // 
        // dockManager1
        // 
        dockManager1.Form = this;
        dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { dockPanel1 });
        dockManager1.TopZIndexControls.AddRange(new string[]
        {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"
        });
        // 
        // dockPanel1
        // 
        dockPanel1.Controls.Add(dockPanel1_Container);
        dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
        dockPanel1.ID = new System.Guid("d62ba334-5ad1-4a0e-b6e7-960f5a520d1f");
        resources.ApplyResources(dockPanel1, "dockPanel1");
        dockPanel1.Name = "dockPanel1";
        dockPanel1.Options.ShowCloseButton = false;
        dockPanel1.OriginalSize = new System.Drawing.Size(250, 200);
        // 
        // dockPanel1_Container
        // 
        resources.ApplyResources(dockPanel1_Container, "dockPanel1_Container");
        dockPanel1_Container.Name = "dockPanel1_Container";
        // 
        // ImportView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(splitContainerControl1);
        Controls.Add(dockPanel1);
        Name = "ImportView";
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gcSpreadsheet).EndInit();
        gcSpreadsheet.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel1).EndInit();
        splitContainerControl2.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2.Panel2).EndInit();
        splitContainerControl2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl2).EndInit();
        splitContainerControl2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)chkAddNewResources.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkDeleteResources.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkUpdateResources.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editNotInFile.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editUnchanged.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editChanged.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editNewResources.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkIdentityOverlapping.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkReadSelected.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)editResourceBank.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceBank).EndInit();
        ((System.ComponentModel.ISupportInitialize)editResourceGroup.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResourceGroup).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
        ((System.ComponentModel.ISupportInitialize)gcResourcesImport).EndInit();
        gcResourcesImport.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)grdcResource).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcResource).EndInit();
        ((System.ComponentModel.ISupportInitialize)grdvResource).EndInit();
        ((System.ComponentModel.ISupportInitialize)dockManager1).EndInit();
        dockPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraBars.Docking.DockManager dockManager1;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraGrid.GridControl grdcResource;
    private Misazo.MeldeVan.Controls.GridView grdvResource;
    private DevExpress.XtraEditors.SimpleButton btnImport;
    private DevExpress.XtraEditors.CheckEdit chkDeleteResources;
    private DevExpress.XtraEditors.CheckEdit chkUpdateResources;
    private DevExpress.XtraEditors.CheckEdit chkAddNewResources;
    private DevExpress.XtraEditors.TextEdit editNewResources;
    private DevExpress.XtraEditors.TextEdit editUnchanged;
    private System.Windows.Forms.BindingSource bindSrcResource;
    private System.Windows.Forms.BindingSource bindSrcResourceBank;
    private System.Windows.Forms.BindingSource bindSrcResourceGroup;
    private DevExpress.XtraEditors.LookUpEdit editResourceGroup;
    private DevExpress.XtraEditors.LookUpEdit editResourceBank;
    private DevExpress.XtraEditors.TextEdit editChanged;
    private DevExpress.XtraEditors.CheckEdit chkReadSelected;
    private DevExpress.XtraEditors.CheckEdit chkIdentityOverlapping;
    private DevExpress.XtraEditors.GroupControl gcResourcesImport;
    private DevExpress.XtraEditors.GroupControl gcSpreadsheet;
    private DevExpress.XtraEditors.TextEdit editNotInFile;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
    private DevExpress.Utils.ToolTipController toolTipController1;
}
