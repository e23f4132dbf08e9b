using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Database;
using GridView = Misazo.MeldeVan.Controls.GridView;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;
partial class ServerConnectionView
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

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
        var resources = new LocalizedComponentResourceManager(typeof(ServerConnectionView));
        gridControl1 = new GridControl();
        bindSrcSqlServerInfo = new BindingSource(components);
        grdvServer = new GridView();
        colName = new GridColumn();
        barManager1 = new BarManager(components);
        bar1 = new Bar();
        btnAddServer = new BarButtonItem();
        btnOptimizeDb = new BarButtonItem();
        btnBackupDb = new BarButtonItem();
        btnConnect = new BarButtonItem();
        btnMigrateProjects = new BarButtonItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        groupControl1 = new GroupControl();
        ((ISupportInitialize)gridControl1).BeginInit();
        ((ISupportInitialize)bindSrcSqlServerInfo).BeginInit();
        ((ISupportInitialize)grdvServer).BeginInit();
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)groupControl1).BeginInit();
        groupControl1.SuspendLayout();
        SuspendLayout();
        // 
        // gridControl1
        // 
        gridControl1.DataSource = bindSrcSqlServerInfo;
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = grdvServer;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new BaseView[] { grdvServer });
        // 
        // bindSrcSqlServerInfo
        // 
        bindSrcSqlServerInfo.DataSource = typeof(SqlServerInfo);
        // 
        // grdvServer
        // 
        grdvServer.Columns.AddRange(new GridColumn[] { colName });
        grdvServer.FocusRectStyle = DrawFocusRectStyle.None;
        grdvServer.GridControl = gridControl1;
        grdvServer.Name = "grdvServer";
        grdvServer.OptionsCustomization.AllowGroup = false;
        grdvServer.OptionsMenu.EnableColumnMenu = false;
        grdvServer.OptionsSelection.EnableAppearanceFocusedCell = false;
        grdvServer.OptionsView.ShowColumnHeaders = false;
        grdvServer.OptionsView.ShowDetailButtons = false;
        grdvServer.OptionsView.ShowGroupPanel = false;
        grdvServer.OptionsView.ShowVerticalLines = DefaultBoolean.True;
        grdvServer.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colName, DevExpress.Data.ColumnSortOrder.Ascending) });
        grdvServer.CustomDrawCell += grdvServer_CustomDrawCell;
        grdvServer.KeyDown += grdvServer_KeyDown;
        grdvServer.DoubleClick += grdvServer_DoubleClick;
        // 
        // colName
        // 
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        colName.OptionsColumn.ReadOnly = true;
        resources.ApplyResources(colName, "colName");
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new BarItem[] { btnAddServer, btnOptimizeDb, btnBackupDb, btnConnect, btnMigrateProjects });
        barManager1.MaxItemId = 6;
        // 
        // bar1
        // 
        bar1.BarItemHorzIndent = 10;
        bar1.BarName = "Tools";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnAddServer), new LinkPersistInfo(btnOptimizeDb), new LinkPersistInfo(btnBackupDb), new LinkPersistInfo(btnConnect), new LinkPersistInfo(btnMigrateProjects) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.AllowRename = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.RotateWhenVertical = false;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // btnAddServer
        // 
        resources.ApplyResources(btnAddServer, "btnAddServer");
        btnAddServer.Id = 0;
        btnAddServer.Name = "btnAddServer";
        btnAddServer.ItemClick += btnAddServer_ItemClick;
        // 
        // btnOptimizeDb
        // 
        resources.ApplyResources(btnOptimizeDb, "btnOptimizeDb");
        btnOptimizeDb.Id = 2;
        btnOptimizeDb.Name = "btnOptimizeDb";
        btnOptimizeDb.ItemClick += btnOptimizeDb_ItemClick;
        // 
        // btnBackupDb
        // 
        resources.ApplyResources(btnBackupDb, "btnBackupDb");
        btnBackupDb.Id = 3;
        btnBackupDb.Name = "btnBackupDb";
        btnBackupDb.ItemClick += btnBackupDb_ItemClick;
        // 
        // btnConnect
        // 
        resources.ApplyResources(btnConnect, "btnConnect");
        btnConnect.Id = 4;
        btnConnect.Name = "btnConnect";
        // 
        // btnMigrateProjects
        // 
        resources.ApplyResources(btnMigrateProjects, "btnMigrateProjects");
        btnMigrateProjects.Id = 5;
        btnMigrateProjects.Name = "btnMigrateProjects";
        btnMigrateProjects.ItemClick += btnMigrateProjects_ItemClick;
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
        // groupControl1
        // 
        groupControl1.Controls.Add(gridControl1);
        resources.ApplyResources(groupControl1, "groupControl1");
        groupControl1.Name = "groupControl1";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(groupControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "ServerConnectionView";
        ((ISupportInitialize)gridControl1).EndInit();
        ((ISupportInitialize)bindSrcSqlServerInfo).EndInit();
        ((ISupportInitialize)grdvServer).EndInit();
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)groupControl1).EndInit();
        groupControl1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
    private GridControl gridControl1;
    private BindingSource bindSrcSqlServerInfo;
    private GridColumn colName;
    private BarManager barManager1;
    private Bar bar1;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem btnAddServer;
    private GroupControl groupControl1;
    private BarButtonItem btnOptimizeDb;
    private BarButtonItem btnBackupDb;
    private GridView grdvServer;
    private BarButtonItem btnConnect;
    private BarButtonItem btnMigrateProjects;
}
