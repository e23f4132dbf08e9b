using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.ResourceBank.Properties;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage;

partial class ResourcePackageView
{
    private IContainer? components = null;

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
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ResourcePackageView));
        EditorButtonImageOptions editorButtonImageOptions2 = new EditorButtonImageOptions();
        SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
        SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
        gridControl1 = new GridControl();
        bindSrcResourcePackage = new BindingSource(components);
        gridPackages = new Misazo.MeldeVan.Controls.GridView();
        colName = new GridColumn();
        colResources = new GridColumn();
        repositoryResources = new RepositoryItemButtonEdit();
        btnAddToProject = new RepositoryItemButtonEdit();
        toolTipController1 = new DevExpress.Utils.ToolTipController(components);

        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)bindSrcResourcePackage).BeginInit();
        ((ISupportInitialize)gridPackages).BeginInit();
        ((ISupportInitialize)repositoryResources).BeginInit();
        ((ISupportInitialize)btnAddToProject).BeginInit();

        SuspendLayout();

        gridControl1.DataSource = bindSrcResourcePackage;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridPackages;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new RepositoryItem[] { repositoryResources, btnAddToProject });
        gridControl1.ToolTipController = toolTipController1;
        gridControl1.ViewCollection.AddRange(new BaseView[] { gridPackages });
        bindSrcResourcePackage.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.ResourcePackage);
        gridPackages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colResources });
        gridPackages.GridControl = gridControl1;
        gridPackages.Name = "gridPackages";
        gridPackages.OptionsDetail.EnableMasterViewMode = false;
        gridPackages.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        gridPackages.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
        gridPackages.OptionsView.ShowGroupPanel = false;
        gridPackages.SortInfo.AddRange(new[] { new GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        gridPackages.FocusedRowObjectChanged += gridPackages_FocusedRowObjectChanged;
        gridPackages.CustomColumnSort += gridPackages_CustomColumnSort;
        gridPackages.CustomDrawCell += gridPackages_CustomDrawCell;
        gridPackages.ShowingEditor += gridPackages_ShowingEditor;
        gridPackages.CustomRowCellEdit += gridPackages_CustomRowCellEdit;

        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.MaxWidth = 120;
        colName.Name = "colName";
        colName.SortMode = ColumnSortMode.Custom;

        resources.ApplyResources(colResources, "colResources");
        colResources.ColumnEdit = repositoryResources;
        colResources.FieldName = "ResourceNames";
        colResources.Name = "colResources";
        colResources.SortMode = ColumnSortMode.Custom;

        resources.ApplyResources(repositoryResources, "repositoryResources");
        repositoryResources.Buttons.AddRange(new[]
        {
            new EditorButton(
                (ButtonPredefines)resources.GetObject("repositoryResources.Buttons"),
                resources.GetString("repositoryResources.Buttons1"),
                (int)resources.GetObject("repositoryResources.Buttons2"),
                (bool)resources.GetObject("repositoryResources.Buttons3"),
                (bool)resources.GetObject("repositoryResources.Buttons4"),
                (bool)resources.GetObject("repositoryResources.Buttons5"),
                editorButtonImageOptions2,
                new KeyShortcut(Keys.None),
                serializableAppearanceObject1,
                serializableAppearanceObject2,
                serializableAppearanceObject3,
                serializableAppearanceObject4,
                resources.GetString("repositoryResources.Buttons6"),
                resources.GetString("repositoryResources.Buttons7"),
                ((SuperToolTip)resources.GetObject("repositoryResources.Buttons8")),
                (ToolTipAnchor)resources.GetObject("repositoryResources.Buttons9"))});
        repositoryResources.Name = "repositoryResources";
        repositoryResources.TextEditStyle = TextEditStyles.HideTextEditor;

        resources.ApplyResources(btnAddToProject, "btnAddToProject");
        btnAddToProject.Buttons.AddRange(new[]
        {
            new EditorButton((ButtonPredefines)resources.GetObject("btnAddToProject.Buttons"))
        });
        btnAddToProject.Name = "btnAddToProject";
        btnAddToProject.TextEditStyle = TextEditStyles.DisableTextEditor;
        btnAddToProject.ButtonClick += BtnAddToProject_ButtonClick;

        toolTipController1.GetActiveObjectInfo += ToolTipController1_GetActiveObjectInfo;

        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(gridControl1);
        Name = "ResourcePackageView";

        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)bindSrcResourcePackage).EndInit();
        ((ISupportInitialize)gridPackages).EndInit();
        ((ISupportInitialize)repositoryResources).EndInit();
        ((ISupportInitialize)btnAddToProject).EndInit();

        ResumeLayout(false);
    }

    #endregion

    private GridControl gridControl1;
    private Misazo.MeldeVan.Controls.GridView gridPackages;
    private BindingSource bindSrcResourcePackage;
    private GridColumn colName;
    private GridColumn colResources;
    private RepositoryItemButtonEdit repositoryResources;
    private RepositoryItemButtonEdit btnAddToProject;
    private DevExpress.Utils.ToolTipController toolTipController1;
}
