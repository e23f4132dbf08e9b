namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

partial class WorkCodeView
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(WorkCodeView));
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions2 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
        this.splitContainerControl3 = new DevExpress.XtraEditors.SplitContainerControl();
        this.treeWorkCode = new DevExpress.XtraTreeList.TreeList();
        this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.colUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        this.bindSrcWorkCode = new System.Windows.Forms.BindingSource(this.components);
        this.groupDescription = new DevExpress.XtraEditors.GroupControl();
        this.editDescription = new DevExpress.XtraRichEdit.RichEditControl();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.bar2 = new DevExpress.XtraBars.Bar();
        this.bar3 = new DevExpress.XtraBars.Bar();
        this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
        this.btnAddSibling = new DevExpress.XtraBars.BarButtonItem();
        this.btnAddParent = new DevExpress.XtraBars.BarButtonItem();
        this.btnAddChild = new DevExpress.XtraBars.BarButtonItem();
        this.btnEditNode = new DevExpress.XtraBars.BarButtonItem();
        this.btnDeleteNode = new DevExpress.XtraBars.BarButtonItem();
        this.bar1 = new DevExpress.XtraBars.Bar();
        this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
        this.editWorkCodeStandard = new DevExpress.XtraBars.BarEditItem();
        this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        this.bindSrcWorkCodeStandard = new System.Windows.Forms.BindingSource(this.components);
        this.btnAddPosts = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.tabsControl = new DevExpress.XtraTab.XtraTabControl();
        this.tabWorkcodes = new DevExpress.XtraTab.XtraTabPage();
        this.tabText = new DevExpress.XtraTab.XtraTabPage();
        this.tabProvisions = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).BeginInit();
        this.splitContainerControl3.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).BeginInit();
        this.splitContainerControl3.Panel2.SuspendLayout();
        this.splitContainerControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.treeWorkCode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkCode)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupDescription)).BeginInit();
        this.groupDescription.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkCodeStandard)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabsControl)).BeginInit();
        this.tabsControl.SuspendLayout();
        this.tabWorkcodes.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainerControl3
        // 
        resources.ApplyResources(this.splitContainerControl3, "splitContainerControl3");
        this.splitContainerControl3.Horizontal = false;
        this.splitContainerControl3.Name = "splitContainerControl3";
        // 
        // splitContainerControl3.Panel1
        // 
        this.splitContainerControl3.Panel1.Controls.Add(this.treeWorkCode);
        resources.ApplyResources(this.splitContainerControl3.Panel1, "splitContainerControl3.Panel1");
        // 
        // splitContainerControl3.Panel2
        // 
        this.splitContainerControl3.Panel2.Controls.Add(this.groupDescription);
        resources.ApplyResources(this.splitContainerControl3.Panel2, "splitContainerControl3.Panel2");
        this.splitContainerControl3.SplitterPosition = 326;
        // 
        // treeWorkCode
        // 
        this.treeWorkCode.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
        this.colCode,
        this.colName,
        this.colUnit});
        this.treeWorkCode.DataSource = this.bindSrcWorkCode;
        resources.ApplyResources(this.treeWorkCode, "treeWorkCode");
        this.treeWorkCode.KeyFieldName = "Id";
        this.treeWorkCode.Name = "treeWorkCode";
        this.treeWorkCode.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
        this.treeWorkCode.OptionsView.ShowAutoFilterRow = true;
        this.treeWorkCode.ParentFieldName = "ParentId";
        this.treeWorkCode.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeWorkCode_FilterNode);
        this.treeWorkCode.GetNodeDisplayValue += new DevExpress.XtraTreeList.GetNodeDisplayValueEventHandler(this.treeWorkCode_GetNodeDisplayValue);
        this.treeWorkCode.DoubleClick += new System.EventHandler(this.treeWorkCode_DoubleClick);
        // 
        // colCode
        // 
        resources.ApplyResources(this.colCode, "colCode");
        this.colCode.FieldName = "Code";
        this.colCode.Name = "colCode";
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.OptionsColumn.ReadOnly = true;
        // 
        // colName
        // 
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        this.colName.OptionsColumn.AllowEdit = false;
        this.colName.OptionsColumn.ReadOnly = true;
        // 
        // colUnit
        // 
        resources.ApplyResources(this.colUnit, "colUnit");
        this.colUnit.FieldName = "Unit";
        this.colUnit.Name = "colUnit";
        this.colUnit.OptionsColumn.AllowEdit = false;
        this.colUnit.OptionsColumn.ReadOnly = true;
        this.colUnit.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
        // 
        // bindSrcWorkCode
        // 
        this.bindSrcWorkCode.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.WorkCode);
        // 
        // groupDescription
        // 
        this.groupDescription.Controls.Add(this.editDescription);
        this.groupDescription.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
        new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupDescription.CustomHeaderButtons"), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons1"))), buttonImageOptions1, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupDescription.CustomHeaderButtons2"))), resources.GetString("groupDescription.CustomHeaderButtons3"), ((int)(resources.GetObject("groupDescription.CustomHeaderButtons4"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons5"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupDescription.CustomHeaderButtons6"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons7"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons8"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons9"))), resources.GetString("groupDescription.CustomHeaderButtons10"), ((int)(resources.GetObject("groupDescription.CustomHeaderButtons11")))),
        new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton(resources.GetString("groupDescription.CustomHeaderButtons12"), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons13"))), buttonImageOptions2, ((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("groupDescription.CustomHeaderButtons14"))), resources.GetString("groupDescription.CustomHeaderButtons15"), ((int)(resources.GetObject("groupDescription.CustomHeaderButtons16"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons17"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupDescription.CustomHeaderButtons18"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons19"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons20"))), ((bool)(resources.GetObject("groupDescription.CustomHeaderButtons21"))), resources.GetString("groupDescription.CustomHeaderButtons22"), ((int)(resources.GetObject("groupDescription.CustomHeaderButtons23"))))});
        this.groupDescription.CustomHeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
        resources.ApplyResources(this.groupDescription, "groupDescription");
        this.groupDescription.Name = "groupDescription";
        this.groupDescription.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.groupDescription_CustomButtonClick);
        this.groupDescription.CustomButtonUnchecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.groupDescription_CustomButtonUnchecked);
        this.groupDescription.CustomButtonChecked += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.groupDescription_CustomButtonChecked);
        // 
        // editDescription
        // 
        this.editDescription.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        resources.ApplyResources(this.editDescription, "editDescription");
        this.editDescription.LayoutUnit = DevExpress.XtraRichEdit.DocumentLayoutUnit.Pixel;
        this.editDescription.MenuManager = this.barManager1;
        this.editDescription.Name = "editDescription";
        this.editDescription.Options.Export.Rtf.ExportTheme = false;
        this.editDescription.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
        this.editDescription.Options.Hyperlinks.ModifierKeys = DevExpress.Portable.Input.PortableKeys.None;
        this.editDescription.Options.Hyperlinks.ShowToolTip = false;
        this.editDescription.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
        this.editDescription.Leave += new System.EventHandler(this.editDescription_Leave);
        // 
        // barManager1
        // 
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.bar2,
        this.bar3,
        this.bar1});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.editWorkCodeStandard,
        this.btnAddSibling,
        this.btnAddParent,
        this.btnAddChild,
        this.btnEditNode,
        this.btnDeleteNode,
        this.barStaticItem1,
        this.barStaticItem2,
        this.btnAddPosts});
        this.barManager1.MainMenu = this.bar2;
        this.barManager1.MaxItemId = 70;
        this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemLookUpEdit1});
        // 
        // bar2
        // 
        this.bar2.BarName = "Main menu";
        this.bar2.DockCol = 0;
        this.bar2.DockRow = 0;
        this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar2.OptionsBar.AllowQuickCustomization = false;
        this.bar2.OptionsBar.DisableCustomization = true;
        this.bar2.OptionsBar.DrawDragBorder = false;
        this.bar2.OptionsBar.MultiLine = true;
        this.bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar2, "bar2");
        this.bar2.Visible = false;
        // 
        // bar3
        // 
        this.bar3.BarName = "Custom 4";
        this.bar3.DockCol = 0;
        this.bar3.DockRow = 2;
        this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnAddSibling),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnAddParent),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnAddChild),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnEditNode),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnDeleteNode)});
        this.bar3.OptionsBar.AllowQuickCustomization = false;
        this.bar3.OptionsBar.DisableCustomization = true;
        this.bar3.OptionsBar.DrawDragBorder = false;
        this.bar3.OptionsBar.MultiLine = true;
        this.bar3.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar3, "bar3");
        // 
        // barStaticItem1
        // 
        resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
        this.barStaticItem1.Id = 67;
        this.barStaticItem1.Name = "barStaticItem1";
        // 
        // btnAddSibling
        // 
        resources.ApplyResources(this.btnAddSibling, "btnAddSibling");
        this.btnAddSibling.Id = 60;
        this.btnAddSibling.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSibling.ImageOptions.Image")));
        this.btnAddSibling.Name = "btnAddSibling";
        this.btnAddSibling.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddSibling_ItemClick);
        // 
        // btnAddParent
        // 
        resources.ApplyResources(this.btnAddParent, "btnAddParent");
        this.btnAddParent.Id = 61;
        this.btnAddParent.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddParent.ImageOptions.Image")));
        this.btnAddParent.Name = "btnAddParent";
        // 
        // btnAddChild
        // 
        resources.ApplyResources(this.btnAddChild, "btnAddChild");
        this.btnAddChild.Id = 62;
        this.btnAddChild.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChild.ImageOptions.Image")));
        this.btnAddChild.Name = "btnAddChild";
        this.btnAddChild.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddChild_ItemClick);
        // 
        // btnEditNode
        // 
        resources.ApplyResources(this.btnEditNode, "btnEditNode");
        this.btnEditNode.Id = 63;
        this.btnEditNode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEditNode.ImageOptions.Image")));
        this.btnEditNode.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnEditNode.ImageOptions.LargeImage")));
        this.btnEditNode.Name = "btnEditNode";
        // 
        // btnDeleteNode
        // 
        resources.ApplyResources(this.btnDeleteNode, "btnDeleteNode");
        this.btnDeleteNode.Id = 64;
        this.btnDeleteNode.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteNode.ImageOptions.Image")));
        this.btnDeleteNode.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteNode.ImageOptions.LargeImage")));
        this.btnDeleteNode.Name = "btnDeleteNode";
        // 
        // bar1
        // 
        this.bar1.BarName = "Custom 5";
        this.bar1.DockCol = 0;
        this.bar1.DockRow = 1;
        this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
        new DevExpress.XtraBars.LinkPersistInfo(this.editWorkCodeStandard),
        new DevExpress.XtraBars.LinkPersistInfo(this.btnAddPosts)});
        this.bar1.OptionsBar.AllowQuickCustomization = false;
        this.bar1.OptionsBar.DisableCustomization = true;
        this.bar1.OptionsBar.DrawDragBorder = false;
        this.bar1.OptionsBar.MultiLine = true;
        this.bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(this.bar1, "bar1");
        // 
        // barStaticItem2
        // 
        resources.ApplyResources(this.barStaticItem2, "barStaticItem2");
        this.barStaticItem2.Id = 68;
        this.barStaticItem2.Name = "barStaticItem2";
        // 
        // editWorkCodeStandard
        // 
        this.editWorkCodeStandard.Edit = this.repositoryItemLookUpEdit1;
        resources.ApplyResources(this.editWorkCodeStandard, "editWorkCodeStandard");
        this.editWorkCodeStandard.Id = 0;
        this.editWorkCodeStandard.Name = "editWorkCodeStandard";
        // 
        // repositoryItemLookUpEdit1
        // 
        resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
        this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons")))),
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons1")))),
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons2"))))});
        this.repositoryItemLookUpEdit1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
        new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("repositoryItemLookUpEdit1.Columns"), resources.GetString("repositoryItemLookUpEdit1.Columns1"), ((int)(resources.GetObject("repositoryItemLookUpEdit1.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("repositoryItemLookUpEdit1.Columns3"))), resources.GetString("repositoryItemLookUpEdit1.Columns4"), ((bool)(resources.GetObject("repositoryItemLookUpEdit1.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("repositoryItemLookUpEdit1.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("repositoryItemLookUpEdit1.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("repositoryItemLookUpEdit1.Columns8"))))});
        this.repositoryItemLookUpEdit1.DataSource = this.bindSrcWorkCodeStandard;
        this.repositoryItemLookUpEdit1.DisplayMember = "Name";
        this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
        this.repositoryItemLookUpEdit1.ShowFooter = false;
        this.repositoryItemLookUpEdit1.ShowHeader = false;
        this.repositoryItemLookUpEdit1.ValueMember = "Id";
        // 
        // bindSrcWorkCodeStandard
        // 
        this.bindSrcWorkCodeStandard.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Standard);
        // 
        // btnAddPosts
        // 
        resources.ApplyResources(this.btnAddPosts, "btnAddPosts");
        this.btnAddPosts.Id = 69;
        this.btnAddPosts.Name = "btnAddPosts";
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
        this.barDockControlTop.Manager = this.barManager1;
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
        this.barDockControlBottom.Manager = this.barManager1;
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
        this.barDockControlLeft.Manager = this.barManager1;
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
        this.barDockControlRight.Manager = this.barManager1;
        // 
        // tabsControl
        // 
        resources.ApplyResources(this.tabsControl, "tabsControl");
        this.tabsControl.Name = "tabsControl";
        this.tabsControl.SelectedTabPage = this.tabWorkcodes;
        this.tabsControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
        this.tabWorkcodes,
        this.tabText,
        this.tabProvisions});
        // 
        // tabWorkcodes
        // 
        this.tabWorkcodes.Controls.Add(this.splitContainerControl3);
        this.tabWorkcodes.Name = "tabWorkcodes";
        resources.ApplyResources(this.tabWorkcodes, "tabWorkcodes");
        // 
        // tabText
        // 
        this.tabText.Name = "tabText";
        resources.ApplyResources(this.tabText, "tabText");
        // 
        // tabProvisions
        // 
        this.tabProvisions.Name = "tabProvisions";
        resources.ApplyResources(this.tabProvisions, "tabProvisions");
        // 
        // WorkCodeView
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabsControl);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "WorkCodeView";
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel1)).EndInit();
        this.splitContainerControl3.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3.Panel2)).EndInit();
        this.splitContainerControl3.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl3)).EndInit();
        this.splitContainerControl3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.treeWorkCode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkCode)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupDescription)).EndInit();
        this.groupDescription.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindSrcWorkCodeStandard)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tabsControl)).EndInit();
        this.tabsControl.ResumeLayout(false);
        this.tabWorkcodes.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraTreeList.TreeList treeWorkCode;
    private DevExpress.XtraRichEdit.RichEditControl editDescription;
    private System.Windows.Forms.BindingSource bindSrcWorkCode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colUnit;
    private System.Windows.Forms.BindingSource bindSrcWorkCodeStandard;
    private DevExpress.XtraBars.BarEditItem editWorkCodeStandard;
    private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
    private DevExpress.XtraBars.BarButtonItem btnAddSibling;
    private DevExpress.XtraBars.BarButtonItem btnAddParent;
    private DevExpress.XtraBars.BarButtonItem btnAddChild;
    private DevExpress.XtraBars.BarButtonItem btnEditNode;
    private DevExpress.XtraBars.BarButtonItem btnDeleteNode;
    private DevExpress.XtraBars.Bar bar3;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private DevExpress.XtraBars.BarStaticItem barStaticItem2;
    private DevExpress.XtraTab.XtraTabControl tabsControl;
    private DevExpress.XtraTab.XtraTabPage tabWorkcodes;
    private DevExpress.XtraTab.XtraTabPage tabText;
    private DevExpress.XtraTab.XtraTabPage tabProvisions;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl3;
    private DevExpress.XtraEditors.GroupControl groupDescription;
    private DevExpress.XtraBars.BarButtonItem btnAddPosts;
}
