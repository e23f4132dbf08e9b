/*
 * Builds the list manager grid. A binding source typed to ListItem feeds a grid with one Name
 * column, sorted ascending, with a new-item row at the top and no group panel. Cell drawing and
 * editor opening are hooked here, and the other grid handlers are attached later by the view. The
 * IView members forward to the dialog's own members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Module.Views.ListManager;

partial class ListManagerView : IView
{
    #region Designer generated code

    private GridControl gridControl1;
    private BindingSource bindSrcListItem;
    private GridColumn colName;
    private Controls.GridView gridView1;
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Layout is suspended and each component stays between BeginInit and EndInit while its
    /// properties are set, so the settings take effect together at the end.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        LocalizedComponentResourceManager? resources = new LocalizedComponentResourceManager(typeof(ListManagerView));
        gridControl1 = new GridControl();
        bindSrcListItem = new BindingSource(components);
        gridView1 = new Controls.GridView();
        colName = new GridColumn();
        ((System.ComponentModel.ISupportInitialize) gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize) bindSrcListItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize) gridView1).BeginInit();
        SuspendLayout();
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcListItem;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new BaseView[] { gridView1 });
        // 
        // bindSrcListItem
        // 
        bindSrcListItem.DataSource = typeof(ListItem);
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new GridColumn[] { colName });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
        gridView1.OptionsView.ShowDetailButtons = false;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView1_CustomDrawCell);
        gridView1.ShowingEditor += GridView1_ShowingEditor;
        // 
        // colName
        // 
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(gridControl1);
        Name = "ListManagerView";
        ((System.ComponentModel.ISupportInitialize) gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize) bindSrcListItem).EndInit();
        ((System.ComponentModel.ISupportInitialize) gridView1).EndInit();
        ResumeLayout(false);
    }

    #endregion
    
    #region Properties impl

        Size IView.Size
        {
            get => Size;
        }

        int IView.Width
        {
            get => Width;
            set => Width = value;
        }

        int IView.Height
        {
            get => Height;
            set => Height = value;
        }

        bool IView.IsViewReady
        {
            get => IsViewReady;
        }

        #endregion

        #region Methods impl

        void IView.CreateControl()
        {
            CreateControl();
        }

        void IView.DisposeWith(IDisposable[] disposables)
        {
            DisposeWith(disposables);
        }
    #endregion
}
