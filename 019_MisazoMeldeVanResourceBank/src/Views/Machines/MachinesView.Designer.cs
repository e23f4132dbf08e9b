using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace Misazo.MeldeVan.ResourceBank.Views.Machines
{
    partial class MachinesView
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            barManager1 = new BarManager(components);
            bar1 = new Bar();
            btnPrint = new BarButtonItem();
            btnDeleteUnused = new BarButtonItem();
            btnHelp = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            gridControlMachine = new GridControl();
            bindSrcMachine = new BindingSource(components);
            bindSrcResource = new BindingSource(components);
            grdvMachine = new Misazo.MeldeVan.Controls.GridView();
            colCode = new GridColumn();
            colName = new GridColumn();
            colResource = new GridColumn();
            colUnitName = new GridColumn();
            colUnitCost = new GridColumn();
            colActualDate = new GridColumn();
            repositoryResource = new RepositoryItemLookUpEdit();

            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)gridControlMachine).BeginInit();
            ((ISupportInitialize)bindSrcMachine).BeginInit();
            ((ISupportInitialize)bindSrcResource).BeginInit();
            ((ISupportInitialize)grdvMachine).BeginInit();
            ((ISupportInitialize)repositoryResource).BeginInit();
            SuspendLayout();
            //
            // barManager1
            //
            barManager1.Bars.AddRange(new Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { btnPrint, btnDeleteUnused, btnHelp });
            //
            // bar1
            //
            bar1.BarName = "Tools";
            bar1.DockStyle = BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnPrint),
                new LinkPersistInfo(btnDeleteUnused),
                new LinkPersistInfo(btnHelp) });
            bar1.Text = Properties.Resources.Tools;
            //
            // buttons
            //
            btnPrint.Caption = Properties.Resources.Print;
            btnPrint.Name = "btnPrint";
            btnDeleteUnused.Caption = Properties.Resources.DeleteUnusedMachines;
            btnDeleteUnused.Name = "btnDeleteUnused";
            btnHelp.Caption = Properties.Resources.Help;
            btnHelp.Name = "btnHelp";
            //
            // barDockControlTop
            //
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Manager = barManager1;
            //
            // gridControlMachine
            //
            gridControlMachine.DataSource = bindSrcMachine;
            gridControlMachine.Dock = DockStyle.Fill;
            gridControlMachine.MainView = grdvMachine;
            gridControlMachine.Name = "gridControlMachine";
            gridControlMachine.RepositoryItems.AddRange(new RepositoryItem[] { repositoryResource });
            gridControlMachine.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvMachine });
            //
            // bindSrcMachine / bindSrcResource
            //
            bindSrcMachine.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Machine);
            bindSrcResource.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Resource);
            //
            // grdvMachine
            //
            grdvMachine.Columns.AddRange(new GridColumn[] { colCode, colName, colResource, colUnitName, colUnitCost, colActualDate });
            grdvMachine.GridControl = gridControlMachine;
            grdvMachine.Name = "grdvMachine";
            grdvMachine.OptionsSelection.MultiSelect = true;
            grdvMachine.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            grdvMachine.OptionsView.ShowGroupPanel = false;
            //
            // columns
            //
            colCode.Caption = Properties.Resources.Code;
            colCode.FieldName = "Code";
            colCode.Name = "colCode";
            colCode.Visible = true;
            colCode.VisibleIndex = 0;
            colName.Caption = Properties.Resources.Name;
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colResource.Caption = Properties.Resources.Resource;
            colResource.ColumnEdit = repositoryResource;
            colResource.FieldName = "ResourceId";
            colResource.Name = "colResource";
            colResource.Visible = true;
            colResource.VisibleIndex = 2;
            colUnitName.Caption = Properties.Resources.Unit;
            colUnitName.FieldName = "UnitName";
            colUnitName.Name = "colUnitName";
            colUnitName.Visible = true;
            colUnitName.VisibleIndex = 3;
            colUnitCost.Caption = Properties.Resources.UnitCost;
            colUnitCost.FieldName = "UnitCost";
            colUnitCost.Name = "colUnitCost";
            colUnitCost.Visible = true;
            colUnitCost.VisibleIndex = 4;
            colActualDate.Caption = Properties.Resources.Date;
            colActualDate.FieldName = "ActualDate";
            colActualDate.Name = "colActualDate";
            colActualDate.Visible = true;
            colActualDate.VisibleIndex = 5;
            //
            // repositoryResource
            //
            repositoryResource.DataSource = bindSrcResource;
            repositoryResource.DisplayMember = "Name";
            repositoryResource.ValueMember = "Id";
            repositoryResource.Name = "repositoryResource";
            //
            // MachinesView
            //
            Controls.Add(gridControlMachine);
            Controls.Add(barDockControlTop);
            Name = "MachinesView";
            Size = new System.Drawing.Size(800, 500);
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)gridControlMachine).EndInit();
            ((ISupportInitialize)bindSrcMachine).EndInit();
            ((ISupportInitialize)bindSrcResource).EndInit();
            ((ISupportInitialize)grdvMachine).EndInit();
            ((ISupportInitialize)repositoryResource).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private BarManager barManager1;
        private Bar bar1;
        private BarButtonItem btnPrint;
        private BarButtonItem btnDeleteUnused;
        private BarButtonItem btnHelp;
        private BarDockControl barDockControlTop;
        private GridControl gridControlMachine;
        private BindingSource bindSrcMachine;
        private BindingSource bindSrcResource;
        private Misazo.MeldeVan.Controls.GridView grdvMachine;
        private GridColumn colCode;
        private GridColumn colName;
        private GridColumn colResource;
        private GridColumn colUnitName;
        private GridColumn colUnitCost;
        private GridColumn colActualDate;
        private RepositoryItemLookUpEdit repositoryResource;
    }
}
