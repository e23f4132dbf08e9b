namespace Misazo.MeldeVan.Module.Views.Chat;

partial class ChatView
{
    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ChatView));
        splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        itemsView1 = new DevExpress.XtraGrid.Views.Items.ItemsView();
        highlightTemplate = new DevExpress.Utils.Html.HtmlTemplate();
        repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);
        memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
        panelControl1 = new DevExpress.XtraEditors.PanelControl();
        btnClear = new DevExpress.XtraEditors.SimpleButton();
        btnAdd = new DevExpress.XtraEditors.SimpleButton();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar2 = new DevExpress.XtraBars.Bar();
        menuActive = new DevExpress.XtraBars.BarSubItem();
        chkActive = new DevExpress.XtraBars.BarCheckItem();
        chkNotActive = new DevExpress.XtraBars.BarCheckItem();
        chkAll = new DevExpress.XtraBars.BarCheckItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
        splitContainerControl1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
        splitContainerControl1.Panel2.SuspendLayout();
        splitContainerControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)itemsView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        SuspendLayout();
        // 
        // splitContainerControl1
        // 
        resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
        splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
        splitContainerControl1.Horizontal = false;
        splitContainerControl1.Name = "splitContainerControl1";
        // 
        // splitContainerControl1.Panel1
        // 
        splitContainerControl1.Panel1.Controls.Add(gridControl1);
        resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
        // 
        // splitContainerControl1.Panel2
        // 
        splitContainerControl1.Panel2.Controls.Add(memoEdit1);
        resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
        splitContainerControl1.SplitterPosition = 75;
        // 
        // gridControl1
        // 
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = itemsView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckedComboBoxEdit1 });
        gridControl1.ToolTipController = toolTipController1;
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { itemsView1 });
        // 
        // itemsView1
        // 
        itemsView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        itemsView1.GridControl = gridControl1;
        itemsView1.HtmlTemplate.Styles = resources.GetString("itemsView1.HtmlTemplate.Styles");
        itemsView1.HtmlTemplate.Template = resources.GetString("itemsView1.HtmlTemplate.Template");
        itemsView1.HtmlTemplates.AddRange(new DevExpress.Utils.Html.HtmlTemplate[] { highlightTemplate });
        itemsView1.Name = "itemsView1";
        // 
        // highlightTemplate
        // 
        highlightTemplate.Name = "highlightTemplate";
        resources.ApplyResources(highlightTemplate, "highlightTemplate");
        // 
        // repositoryItemCheckedComboBoxEdit1
        // 
        resources.ApplyResources(repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
        repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons")) });
        repositoryItemCheckedComboBoxEdit1.DisplayMember = "FullName";
        repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
        repositoryItemCheckedComboBoxEdit1.ValueMember = "Id";
        // 
        // memoEdit1
        // 
        resources.ApplyResources(memoEdit1, "memoEdit1");
        memoEdit1.Name = "memoEdit1";
        // 
        // panelControl1
        // 
        panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelControl1.Controls.Add(btnClear);
        panelControl1.Controls.Add(btnAdd);
        resources.ApplyResources(panelControl1, "panelControl1");
        panelControl1.Name = "panelControl1";
        // 
        // btnClear
        // 
        resources.ApplyResources(btnClear, "btnClear");
        btnClear.Name = "btnClear";
        // 
        // btnAdd
        // 
        resources.ApplyResources(btnAdd, "btnAdd");
        btnAdd.Name = "btnAdd";
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar2 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { menuActive, chkActive, chkNotActive, chkAll });
        barManager1.MaxItemId = 4;
        // 
        // bar2
        // 
        bar2.BarName = "Main menu";
        bar2.DockCol = 0;
        bar2.DockRow = 0;
        bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(menuActive) });
        bar2.OptionsBar.AllowQuickCustomization = false;
        bar2.OptionsBar.DisableClose = true;
        bar2.OptionsBar.DisableCustomization = true;
        bar2.OptionsBar.DrawDragBorder = false;
        bar2.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar2, "bar2");
        // 
        // menuActive
        // 
        resources.ApplyResources(menuActive, "menuActive");
        menuActive.Id = 0;
        menuActive.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(chkActive),
            new DevExpress.XtraBars.LinkPersistInfo(chkNotActive),
            new DevExpress.XtraBars.LinkPersistInfo(chkAll)});
        menuActive.Name = "menuActive";
        // 
        // chkActive
        // 
        chkActive.BindableChecked = true;
        resources.ApplyResources(chkActive, "chkActive");
        chkActive.Checked = true;
        chkActive.GroupIndex = 1;
        chkActive.Id = 1;
        chkActive.Name = "chkActive";
        // 
        // chkNotActive
        // 
        resources.ApplyResources(chkNotActive, "chkNotActive");
        chkNotActive.GroupIndex = 1;
        chkNotActive.Id = 2;
        chkNotActive.Name = "chkNotActive";
        // 
        // chkAll
        // 
        resources.ApplyResources(chkAll, "chkAll");
        chkAll.GroupIndex = 1;
        chkAll.Id = 3;
        chkAll.Name = "chkAll";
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
        // ChatView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(splitContainerControl1);
        Controls.Add(panelControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ChatView";
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel1).EndInit();
        splitContainerControl1.Panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1.Panel2).EndInit();
        splitContainerControl1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
        splitContainerControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)itemsView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckedComboBoxEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Items.ItemsView itemsView1;
    private DevExpress.XtraEditors.MemoEdit memoEdit1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SimpleButton btnClear;
    private DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
    private DevExpress.Utils.Html.HtmlTemplate highlightTemplate;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar2;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarSubItem menuActive;
    private DevExpress.XtraBars.BarCheckItem chkActive;
    private DevExpress.XtraBars.BarCheckItem chkNotActive;
    private DevExpress.XtraBars.BarCheckItem chkAll;
    private DevExpress.Utils.ToolTipController toolTipController1;
}
