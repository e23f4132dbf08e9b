using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank;

partial class AddBankView
{
    private IContainer? components = null;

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
        splitContainer = new SplitContainerControl();
        gridControlBanks = new GridControl();
        bindSrcBanks = new BindingSource(components);
        gridBanks = new Misazo.MeldeVan.Controls.GridView();
        colBankName = new GridColumn();
        colBankIsDefault = new GridColumn();
        gridControlGroups = new GridControl();
        bindSrcGroups = new BindingSource(components);
        gridGroups = new Misazo.MeldeVan.Controls.GridView();
        colGroupSelected = new GridColumn();
        colGroupName = new GridColumn();
        repositoryCheck = new RepositoryItemCheckEdit();

        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)gridControlBanks).BeginInit();
        ((ISupportInitialize)bindSrcBanks).BeginInit();
        ((ISupportInitialize)gridBanks).BeginInit();
        ((ISupportInitialize)gridControlGroups).BeginInit();
        ((ISupportInitialize)bindSrcGroups).BeginInit();
        ((ISupportInitialize)gridGroups).BeginInit();
        ((ISupportInitialize)repositoryCheck).BeginInit();
        SuspendLayout();
        //
        // splitContainer
        //
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Panel1.Controls.Add(gridControlBanks);
        splitContainer.Panel2.Controls.Add(gridControlGroups);
        splitContainer.SplitterPosition = 300;
        splitContainer.Name = "splitContainer";
        //
        // gridControlBanks
        //
        gridControlBanks.DataSource = bindSrcBanks;
        gridControlBanks.Dock = DockStyle.Fill;
        gridControlBanks.MainView = gridBanks;
        gridControlBanks.Name = "gridControlBanks";
        gridControlBanks.RepositoryItems.AddRange(new RepositoryItem[] { repositoryCheck });
        gridControlBanks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridBanks });
        //
        // bindSrcBanks
        //
        bindSrcBanks.DataSource = typeof(Domain.Entities.ResourceBank);
        //
        // gridBanks
        //
        gridBanks.Columns.AddRange(new GridColumn[] { colBankName, colBankIsDefault });
        gridBanks.GridControl = gridControlBanks;
        gridBanks.Name = "gridBanks";
        gridBanks.OptionsSelection.MultiSelect = true;
        gridBanks.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        gridBanks.OptionsView.ShowGroupPanel = false;
        //
        // colBankName
        //
        colBankName.Caption = Resources.Name;
        colBankName.FieldName = "Name";
        colBankName.Name = "colBankName";
        colBankName.Visible = true;
        colBankName.VisibleIndex = 0;
        //
        // colBankIsDefault
        //
        colBankIsDefault.Caption = Resources.Default;
        colBankIsDefault.ColumnEdit = repositoryCheck;
        colBankIsDefault.FieldName = "IsDefault";
        colBankIsDefault.Name = "colBankIsDefault";
        colBankIsDefault.Visible = true;
        colBankIsDefault.VisibleIndex = 1;
        //
        // gridControlGroups
        //
        gridControlGroups.DataSource = bindSrcGroups;
        gridControlGroups.Dock = DockStyle.Fill;
        gridControlGroups.MainView = gridGroups;
        gridControlGroups.Name = "gridControlGroups";
        gridControlGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridGroups });
        //
        // bindSrcGroups
        //
        bindSrcGroups.DataSource = typeof(Domain.Entities.ResourceGroup);
        //
        // gridGroups
        //
        gridGroups.Columns.AddRange(new GridColumn[] { colGroupSelected, colGroupName });
        gridGroups.GridControl = gridControlGroups;
        gridGroups.Name = "gridGroups";
        gridGroups.OptionsView.ShowGroupPanel = false;
        //
        // colGroupSelected
        //
        colGroupSelected.Caption = " ";
        colGroupSelected.ColumnEdit = repositoryCheck;
        colGroupSelected.FieldName = "Selected";
        colGroupSelected.Name = "colGroupSelected";
        colGroupSelected.Visible = true;
        colGroupSelected.VisibleIndex = 0;
        //
        // colGroupName
        //
        colGroupName.Caption = Resources.ResourceGroup;
        colGroupName.FieldName = "Name";
        colGroupName.Name = "colGroupName";
        colGroupName.OptionsColumn.AllowEdit = false;
        colGroupName.Visible = true;
        colGroupName.VisibleIndex = 1;
        //
        // AddBankView
        //
        Controls.Add(splitContainer);
        Name = "AddBankView";
        Size = new System.Drawing.Size(640, 400);
        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)gridControlBanks).EndInit();
        ((ISupportInitialize)bindSrcBanks).EndInit();
        ((ISupportInitialize)gridBanks).EndInit();
        ((ISupportInitialize)gridControlGroups).EndInit();
        ((ISupportInitialize)bindSrcGroups).EndInit();
        ((ISupportInitialize)gridGroups).EndInit();
        ((ISupportInitialize)repositoryCheck).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private SplitContainerControl splitContainer;
    private GridControl gridControlBanks;
    private BindingSource bindSrcBanks;
    private Misazo.MeldeVan.Controls.GridView gridBanks;
    private GridColumn colBankName;
    private GridColumn colBankIsDefault;
    private GridControl gridControlGroups;
    private BindingSource bindSrcGroups;
    private Misazo.MeldeVan.Controls.GridView gridGroups;
    private GridColumn colGroupSelected;
    private GridColumn colGroupName;
    private RepositoryItemCheckEdit repositoryCheck;
}
