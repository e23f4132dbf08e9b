namespace Misazo.MeldeVan.Module.Views.Settings.CostGroup
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using DevExpress.XtraGrid.Columns;
    using Misazo.MeldeVan.Controls;
    using Misazo.MeldeVan.Localization;

    partial class CostGroupView
    {
        private IContainer components;

        private DevExpress.XtraGrid.GridControl grdcCostGroup;
        private BindingSource bindSrcCostGroup;
        private GridColumn colCode;
        private GridColumn colDescription;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private GridView grdvCostGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
        private BarManager barManager1;
        private Bar bar2;
        private BarSubItem menuActive;
        private BarCheckItem chkActive;
        private BarCheckItem chkNotActive;
        private BarCheckItem chkAll;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new LocalizedComponentResourceManager(typeof(CostGroupView));
            this.grdcCostGroup = new DevExpress.XtraGrid.GridControl();
            this.bindSrcCostGroup = new BindingSource(this.components);
            this.grdvCostGroup = new GridView();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.menuActive = new DevExpress.XtraBars.BarSubItem();
            this.chkActive = new DevExpress.XtraBars.BarCheckItem();
            this.chkNotActive = new DevExpress.XtraBars.BarCheckItem();
            this.chkAll = new DevExpress.XtraBars.BarCheckItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((ISupportInitialize)(this.grdcCostGroup)).BeginInit();
            ((ISupportInitialize)(this.bindSrcCostGroup)).BeginInit();
            ((ISupportInitialize)(this.grdvCostGroup)).BeginInit();
            ((ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdcCostGroup
            // 
            resources.ApplyResources(this.grdcCostGroup, "grdcCostGroup");
            this.grdcCostGroup.DataSource = this.bindSrcCostGroup;
            this.grdcCostGroup.MainView = this.grdvCostGroup;
            this.grdcCostGroup.Name = "grdcCostGroup";
            this.grdcCostGroup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvCostGroup});
            // 
            // bindSrcCostGroup
            // 
            this.bindSrcCostGroup.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.CostGroup);
            // 
            // grdvCostGroup
            // 
            this.grdvCostGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCode,
            this.colDescription,
            this.colIsActive});
            this.grdvCostGroup.GridControl = this.grdcCostGroup;
            this.grdvCostGroup.Name = "grdvCostGroup";
            this.grdvCostGroup.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.grdvCostGroup.OptionsView.ShowDetailButtons = false;
            this.grdvCostGroup.OptionsView.ShowGroupPanel = false;
            this.grdvCostGroup.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvCostGroup.InvalidRowException += grdvCostGroup_InvalidRowException;
            // 
            // colCode
            // 
            resources.ApplyResources(this.colCode, "colCode");
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // colIsActive
            // 
            resources.ApplyResources(this.colIsActive, "colIsActive");
            this.colIsActive.FieldName = "IsActive";
            this.colIsActive.Name = "colIsActive";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdcCostGroup);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.menuActive,
            this.chkActive,
            this.chkNotActive,
            this.chkAll});
            this.barManager1.MaxItemId = 4;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.menuActive)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // menuActive
            // 
            resources.ApplyResources(this.menuActive, "menuActive");
            this.menuActive.Id = 0;
            this.menuActive.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(this.chkActive),
            new LinkPersistInfo(this.chkNotActive),
            new LinkPersistInfo(this.chkAll)});
            this.menuActive.Name = "menuActive";
            // 
            // chkActive
            // 
            this.chkActive.BindableChecked = true;
            resources.ApplyResources(this.chkActive, "chkActive");
            this.chkActive.Checked = true;
            this.chkActive.GroupIndex = 1;
            this.chkActive.Id = 1;
            this.chkActive.Name = "chkActive";
            // 
            // chkNotActive
            // 
            resources.ApplyResources(this.chkNotActive, "chkNotActive");
            this.chkNotActive.GroupIndex = 1;
            this.chkNotActive.Id = 2;
            this.chkNotActive.Name = "chkNotActive";
            // 
            // chkAll
            // 
            resources.ApplyResources(this.chkAll, "chkAll");
            this.chkAll.GroupIndex = 1;
            this.chkAll.Id = 3;
            this.chkAll.Name = "chkAll";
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
            // CostGroupView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CostGroupView";
            ((ISupportInitialize)(this.grdcCostGroup)).EndInit();
            ((ISupportInitialize)(this.bindSrcCostGroup)).EndInit();
            ((ISupportInitialize)(this.grdvCostGroup)).EndInit();
            ((ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
