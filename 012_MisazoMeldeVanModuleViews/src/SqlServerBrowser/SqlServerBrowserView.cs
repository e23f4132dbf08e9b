/*
 * Shows the stored SQL servers in a one-column grid and lets the user connect to a server, delete
 * one or add one. ViewReadyAsync calls the command's ViewReady and then loads Servers. Deleting
 * and adding go back through DeleteServer, GetSqlServerWizardView and AddOrUpdateServer. The row
 * whose Id equals ActiveServerId is drawn gray and can be neither connected to nor deleted. Enter,
 * a double-click or Connect all run OnServerSelected, which lets ServerSelected subscribers stop
 * the dialog from closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Properties;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;
using Misazo.MeldeVan.Xml;

namespace Misazo.MeldeVan.Module.Views.SqlServerBrowser;

[Localization("ea7518e3-3fbc-40ea-822b-807fe1e4ab8b")]
public class SqlServerBrowserView : MeldeVanDialog, ISqlServerBrowserView
{
    private ISqlServerBrowserViewCommand? _command;

    public void WithCommand(ISqlServerBrowserViewCommand command) => _command = command;

    public SqlServerBrowserView(ISqlServerBrowserViewCommand command)
    {
        _command = command;
        InitializeComponent();
        CreateButtons([DialogResult.Yes, DialogResult.OK, DialogResult.Cancel], ConfigureButtons);
    }

    public Guid? ActiveServerId { get; set; }

    public event EventHandler<CancelEventArgs> ServerSelected;

    public IEnumerable<ISqlServerInfo>? Servers
    {
        get { return (IEnumerable<ISqlServerInfo>)bindSrcSqlServerInfo.DataSource; }
        set { bindSrcSqlServerInfo.DataSource = value; }
    }

    public ISqlServerInfo? CurrentServer => bindSrcSqlServerInfo.Current as ISqlServerInfo;

    protected override Task ViewReadyAsync()
    {
        // ViewReady lets the command set ActiveServerId and Servers, and Servers is then loaded
        // again here. ForceInitialize readies the grid before EnableControls reads CurrentServer.
        _command!.ViewReady();
        Servers = _command.GetSqlServers();
        gridControl1.ForceInitialize();
        EnableControls();
        return Task.CompletedTask;
    }

    protected virtual void OnServerSelected()
    {
        // Choosing the server that is already active does nothing and leaves the dialog open.
        if (CurrentServer != null && ActiveServerId == CurrentServer.Id)
            return;

        if (ServerSelected != null)
        {
            var eventArgs = new CancelEventArgs();
            // The current server is passed as the sender. A handler that sets Cancel keeps the
            // dialog open; otherwise the dialog closes with OK. With no handler attached it closes
            // with OK.
            ServerSelected(CurrentServer, eventArgs);
            if (!eventArgs.Cancel)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        else
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    private void grdvServer_CustomDrawCell(object? sender, RowCellCustomDrawEventArgs e)
    {
        // Negative row handles are not data rows, so only data rows are compared with
        // ActiveServerId, and a matching row is painted gray.
        if (ActiveServerId != null && e.RowHandle >= 0 &&
            grdvServer.GetRow(e.RowHandle) is ISqlServerInfo server &&
            ActiveServerId.Value == server.Id)
        {
            e.Appearance.ForeColor = System.Drawing.Color.Gray;        
        }
    }

    private void grdvServer_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) => EnableControls();

    private void grdvServer_DoubleClick(object? sender, EventArgs e) => OnServerSelected();

    private void grdvServer_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            OnServerSelected();
        }
        else if (e.KeyCode == Keys.Delete && CurrentServer != null && ActiveServerId != CurrentServer.Id)
        {
            // Delete acts only on a current row that is not the active server. After confirmation
            // it removes the server from settings through the command and from the binding source,
            // so the grid drops the row without a reload.
            if (ShowYesNoWarning(Resources.DeleteSelectedServer))
            {
                _command!.DeleteServer(CurrentServer!);
                bindSrcSqlServerInfo.Remove(CurrentServer);
                grdvServer.RefreshData();
            }
        }
    }

    public void SelectServer(Guid serverId)
    {
        // LocateByValue returns int.MinValue when no row has that Id, and focus then stays where
        // it is.
        int rowHandle = grdvServer.LocateByValue("Id", serverId);
        if (rowHandle != int.MinValue)
        {
            grdvServer.FocusedRowHandle = rowHandle;
        }
    }

    private void AddServer()
    {
        // No argument is passed, so the presenter supplies a new SqlServerInfo with the default
        // database name. The using disposes the wizard once ShowDialog returns.
        using var wizard = _command!.GetSqlServerWizardView();
        wizard.OnWizardResult += (_, e) => {
            if (WizardHandler(e))
            {
                // A wizard result reaches the grid only after WizardHandler has saved it.
                bindSrcSqlServerInfo.Add(e);
            }
        };
        wizard.ShowDialog();
    }

    private bool WizardHandler(ISqlServerInfo server)
    {
        // A server conflicts only with an entry that has a different Id and an equal connection
        // string, so an entry never conflicts with itself. Example: saved Ids 1 and 2, and a
        // result with Id 3 carrying server 2's connection string, gives the warning and false.
        if (_command!.GetSqlServers().Any(c => c.Id != server.Id && c.ConnectionStringEqualsTo(server)))
        {
            this.ShowWarning(Infrastructure.Properties.Resources.ServerAlreadyExists);
            return false;
        }
        _command!.AddOrUpdateServer(server);
        return true;
    }

    private void EnableControls()
    {
        if (Buttons != null)
        {
            // Connect is enabled only for a current row that is not the active server. With
            // ActiveServerId null, any current row qualifies.
            Buttons[DialogResult.OK].Enabled = CurrentServer != null &&
                (ActiveServerId == null || ActiveServerId.Value != CurrentServer.Id);
        }
    }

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
    /// Builds a read-only grid bound to bindSrcSqlServerInfo that shows only Name, sorted
    /// ascending, and hooks up the four grid handlers.
    /// </summary>
    private void InitializeComponent()
    {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindSrcSqlServerInfo = new System.Windows.Forms.BindingSource();
            this.grdvServer = new Misazo.MeldeVan.Controls.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcSqlServerInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvServer)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bindSrcSqlServerInfo;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.grdvServer;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(315, 200);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvServer});
            // 
            // bindSrcSqlServerInfo
            // 
            this.bindSrcSqlServerInfo.DataSource = typeof(Misazo.MeldeVan.Database.SqlServerInfo);
            // 
            // grdvServer
            // 
            this.grdvServer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grdvServer.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName});
            this.grdvServer.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.grdvServer.GridControl = this.gridControl1;
            this.grdvServer.Name = "grdvServer";
            this.grdvServer.OptionsBehavior.Editable = false;
            this.grdvServer.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdvServer.OptionsView.ShowColumnHeaders = false;
            this.grdvServer.OptionsView.ShowGroupPanel = false;
            this.grdvServer.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
            this.grdvServer.OptionsView.ShowIndicator = false;
            this.grdvServer.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvServer.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvServer_CustomDrawCell);
            this.grdvServer.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdvServer_FocusedRowChanged);
            this.grdvServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdvServer_KeyDown);
            this.grdvServer.DoubleClick += new EventHandler(this.grdvServer_DoubleClick);
            // 
            // colName
            // 
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            // 
            // SqlServerBrowserView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "SqlServerBrowserView";
            this.Size = new System.Drawing.Size(315, 200);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcSqlServerInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvServer)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private System.Windows.Forms.BindingSource bindSrcSqlServerInfo;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private Misazo.MeldeVan.Controls.GridView grdvServer;

    /// <summary>
    /// These IView members forward to the dialog's own properties and methods.
    /// </summary>
    System.Drawing.Size IView.Size => Size;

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

    bool IView.IsViewReady => IsViewReady;

    void IView.CreateControl() => CreateControl();

    void IView.DisposeWith(IDisposable[] disposables) => DisposeWith(disposables);

    private void ConfigureButtons(DevExpress.XtraEditors.MessageButtonCollection buttons)
    {
        buttons[DialogResult.Yes].Text = Infrastructure.Properties.Resources.AddNewServer;
        buttons[DialogResult.Yes].Width = 100;
        buttons[DialogResult.Yes].Click += (_, _) =>
        {
            AddServer();
            // Resetting DialogResult after the wizard closes keeps this dialog open.
            DialogResult = DialogResult.None;
        };
        // This first state checks only for a current row; EnableControls later also excludes the
        // active server.
        buttons[DialogResult.OK].Enabled = CurrentServer != null;
        buttons[DialogResult.OK].Text = Infrastructure.Properties.Resources.Connect;
        buttons[DialogResult.OK].Click += (_, _) =>
        {
            // The OK button's own DialogResult and the form's are cleared so that a click does not
            // close the dialog; only OnServerSelected decides whether it closes.
            buttons[DialogResult.OK].DialogResult = DialogResult.None;
            DialogResult = DialogResult.None;
            OnServerSelected();
        };
    }

}
