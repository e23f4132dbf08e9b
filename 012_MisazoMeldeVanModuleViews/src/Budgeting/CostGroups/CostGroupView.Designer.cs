namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups
{
    partial class CostGroupView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(CostGroupView));
            costgroupsBindingSource = new System.Windows.Forms.BindingSource(components);
            costgroupsGridControl = new DevExpress.XtraGrid.GridControl();
            gridView1 = new Controls.GridView();
            colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            toolTipController1 = new DevExpress.Utils.ToolTipController(components);
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            btnAddNew = new DevExpress.XtraBars.BarButtonItem();
            btnAddToBudget = new DevExpress.XtraBars.BarButtonItem();
            btnEditMode = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            menuActive = new DevExpress.XtraBars.BarSubItem();
            chkActive = new DevExpress.XtraBars.BarCheckItem();
            chkNotActive = new DevExpress.XtraBars.BarCheckItem();
            chkAll = new DevExpress.XtraBars.BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)costgroupsBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)costgroupsGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            SuspendLayout();
            // 
            // costgroupsBindingSource
            // 
            costgroupsBindingSource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CostGroup);
            // 
            // costgroupsGridControl
            // 
            costgroupsGridControl.DataSource = costgroupsBindingSource;
            resources.ApplyResources(costgroupsGridControl, "costgroupsGridControl");
            costgroupsGridControl.MainView = gridView1;
            costgroupsGridControl.Name = "costgroupsGridControl";
            costgroupsGridControl.ToolTipController = toolTipController1;
            costgroupsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCode, colDescription, colIsActive });
            gridView1.GridControl = costgroupsGridControl;
            gridView1.Name = "gridView1";
            gridView1.OptionsDetail.EnableMasterViewMode = false;
            gridView1.OptionsView.ShowGroupPanel = false;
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
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            // 
            // toolTipController1
            // 
            toolTipController1.AllowHtmlText = true;
            toolTipController1.Appearance.Options.UseTextOptions = true;
            toolTipController1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            toolTipController1.AutoPopDelay = 500000;
            toolTipController1.GetActiveObjectInfo += toolTipController1_GetActiveObjectInfo;
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { btnAddNew, btnAddToBudget, btnEditMode, menuActive, chkActive, chkNotActive, chkAll });
            barManager1.MaxItemId = 8;
            // 
            // bar1
            // 
            bar1.BarName = "Custom 2";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(btnAddNew), new DevExpress.XtraBars.LinkPersistInfo(btnAddToBudget), new DevExpress.XtraBars.LinkPersistInfo(btnEditMode), new DevExpress.XtraBars.LinkPersistInfo(menuActive) });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar1, "bar1");
            // 
            // btnAddNew
            // 
            resources.ApplyResources(btnAddNew, "btnAddNew");
            btnAddNew.Id = 1;
            btnAddNew.Name = "btnAddNew";
            btnAddNew.ItemClick += btnAddNew_ItemClick;
            // 
            // btnAddToBudget
            // 
            btnAddToBudget.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(btnAddToBudget, "btnAddToBudget");
            btnAddToBudget.Id = 2;
            btnAddToBudget.Name = "btnAddToBudget";
            // 
            // btnEditMode
            // 
            btnEditMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            resources.ApplyResources(btnEditMode, "btnEditMode");
            btnEditMode.Id = 3;
            btnEditMode.Name = "btnEditMode";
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
            // colIsActive
            // 
            resources.ApplyResources(colIsActive, "colIsActive");
            colIsActive.FieldName = "IsActive";
            colIsActive.Name = "colIsActive";
            // 
            // menuActive
            // 
            resources.ApplyResources(menuActive, "menuActive");
            menuActive.Id = 4;
            menuActive.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(chkActive), new DevExpress.XtraBars.LinkPersistInfo(chkNotActive), new DevExpress.XtraBars.LinkPersistInfo(chkAll) });
            menuActive.Name = "menuActive";
            // 
            // chkActive
            // 
            chkActive.BindableChecked = true;
            resources.ApplyResources(chkActive, "chkActive");
            chkActive.Checked = true;
            chkActive.GroupIndex = 1;
            chkActive.Id = 5;
            chkActive.Name = "chkActive";
            // 
            // chkNotActive
            // 
            resources.ApplyResources(chkNotActive, "chkNotActive");
            chkNotActive.GroupIndex = 1;
            chkNotActive.Id = 6;
            chkNotActive.Name = "chkNotActive";
            // 
            // chkAll
            // 
            resources.ApplyResources(chkAll, "chkAll");
            chkAll.GroupIndex = 1;
            chkAll.Id = 7;
            chkAll.Name = "chkAll";
            // 
            // CostGroupView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(costgroupsGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "CostGroupView";
            ((System.ComponentModel.ISupportInitialize)costgroupsBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)costgroupsGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource costgroupsBindingSource;
        private DevExpress.XtraGrid.GridControl costgroupsGridControl;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private Controls.GridView gridView1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem btnAddNew;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraBars.BarButtonItem btnAddToBudget;
        private DevExpress.XtraBars.BarButtonItem btnEditMode;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private DevExpress.XtraBars.BarSubItem menuActive;
        private DevExpress.XtraBars.BarCheckItem chkActive;
        private DevExpress.XtraBars.BarCheckItem chkNotActive;
        private DevExpress.XtraBars.BarCheckItem chkAll;
    }
}
