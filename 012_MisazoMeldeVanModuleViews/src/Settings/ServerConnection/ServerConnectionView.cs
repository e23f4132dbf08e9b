/*
 * Lists saved SQL Server connections in a grid and lets the user add, edit, delete, connect to,
 * optimize, back up and migrate them, passing all persistence and database work to the command
 * object. The binding source holds the Servers list. Wizard results pass WizardHandler, which
 * saves them, before the list and grid are updated. ActiveServerId marks the server in use: it
 * gets an icon and gray text, cannot be deleted, and connecting elsewhere restarts the
 * application. Each focus change re-checks the connection and permissions to decide which toolbar
 * buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;
using Misazo.MeldeVan.Module.Views.ProjectMigration;
using Resources = Misazo.MeldeVan.Infrastructure.Properties.Resources;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;
using ModuleResources = Misazo.MeldeVan.Module.Properties.Resources;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

[Localization("5c154a92-5a67-493d-b3cb-95d427c3a47e")]
public partial class ServerConnectionView : UserControlWithProgressBar, IServerConnectionView
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand. Every handler calls it at event
    /// time, so a replacement takes effect for later events.
    /// </summary>
    private IServerConnectionViewCommand _command;

    public void WithCommand(IServerConnectionViewCommand command)
    {
        _command = command;
    }

    public Guid ActiveServerId { get; set; }

    /// <summary>
    /// Must be assigned before it is read: until then the binding source's DataSource is the
    /// designer's SqlServerInfo type, not a list.
    /// </summary>
    public List<ISqlServerInfo> Servers
    {
        get => (List<ISqlServerInfo>)bindSrcSqlServerInfo.DataSource;
        set => bindSrcSqlServerInfo.DataSource = value;
    }

    /// <summary>
    /// Null when the grid has no focused row, which is why the handlers check it first.
    /// </summary>
    public ISqlServerInfo CurrentServer => bindSrcSqlServerInfo.Current as ISqlServerInfo;

    public ServerConnectionView(IServerConnectionViewCommand command)
    {
        _command = command;
        
        InitializeComponent();
        
        // The lambda reads ActiveServerId each time a row indicator is drawn, so setting the
        // property after construction still moves the icon.
        grdvServer.ApplyIconForRowIndicator<ISqlServerInfo>(s => s.Id == ActiveServerId ? ImageResources.apply2_16x16 : null);

        grdvServer.OnAsyncFocusedRowObjectChanged(grdvServer_FocusedRowObjectChangedAsync);
        btnConnect.OnAsyncItemClick(btnConnect_ItemClickAsync);
        
        // Hidden until ViewReadyAsync knows whether the database is Azure; it stays hidden for
        // Azure.
        btnBackupDb.Visibility = BarItemVisibility.Never;
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            await _command.ViewReadyAsync();
            
            btnBackupDb.Visibility = await _command.IsAzureAsync() ? BarItemVisibility.Never : BarItemVisibility.Always;
        });

        // Non-admins never see the migration button; this check runs after the progress bar has
        // closed.
        if (!_command.IsAdmin())
        {
            btnMigrateProjects.Visibility = BarItemVisibility.Never;
        }
    }

    private void btnAddServer_ItemClick(object sender, ItemClickEventArgs args)
    {
        // A null argument opens the wizard for a new server rather than editing one.
        using (ISqlServerWizardView view = _command.GetSqlServerWizardView(null))
        {
            view.OnWizardResult += (_, e) =>
            {
                // WizardHandler has already saved the server when it returns true, so the list
                // only gains entries that were persisted.
                if (WizardHandler(e))
                {
                    Servers.Add(e);
                    grdvServer.RefreshData();
                }
            };
            
            view.ShowDialog();  
        }
    }
    
    private void btnOptimizeDb_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (CurrentServer != null)
        {
            using (var view = _command.GetDatabaseOptimizationView())
            {
                view.Show();
            }
        }
    }
    
    private void btnBackupDb_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (CurrentServer != null)
        {
            using (var view = _command.GetDatabaseBackupView())
            {
                view.Show();
            }
        }
    }

    private void grdvServer_DoubleClick(object sender, EventArgs e)
    {
        if (CurrentServer != null) ChangeServer(CurrentServer);
    }

    private void grdvServer_KeyDown(object sender, KeyEventArgs e)
    {
        if (CurrentServer == null) return;
        
        if (e.KeyCode == Keys.Delete)
        {
            // The active connection cannot be deleted, only switched away from.
            if (ActiveServerId == CurrentServer.Id)
            {
                this.ShowError(Resources.CannotDeleteConnection);
                return;
            }
            
            if (ShowYesNoWarning(Resources.AreYouSureToDeleteServer))
            {
                // The deletion is persisted before the row leaves the bound list.
                _command.DeleteServer(CurrentServer);
                Servers.Remove(CurrentServer);
                grdvServer.RefreshData();
            }
        }
        else if (e.KeyCode == Keys.Return)
        {
            ChangeServer(CurrentServer);
        }
    }

    private async Task grdvServer_FocusedRowObjectChangedAsync(object sender, FocusedRowObjectChangedEventArgs e)
    {
        ISqlServerInfo server = (ISqlServerInfo)e.Row;

        // Every button is first reset, so permissions from the previously focused row never linger
        // while the checks for this row run.
        btnConnect.Enabled = server.Id != ActiveServerId;
        btnMigrateProjects.Enabled = false;
        btnOptimizeDb.Enabled = false;
        btnBackupDb.Enabled = false;

        if (_command.IsDatabaseManager())
        {
            btnMigrateProjects.Enabled = true;
            
            await WithProgressBarAsync(async () =>
            {
                // Permissions are queried only after the connection check passes; an exception
                // from either query leaves the remaining buttons disabled.
                if (await _command.CheckConnectionAsync(server, 2))
                {
                    try
                    {
                        btnOptimizeDb.Enabled = await _command.HasOptimizationPermissionsAsync(server);
                        btnBackupDb.Enabled = await _command.HasBackupPermissionsAsync(server);  
                    }
                    catch (Exception)
                    {
                        // Do nothing 
                    }
                }
            });
        }
    }

    private void grdvServer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        // Negative row handles are not data rows, so only real rows are looked up.
        if (e.RowHandle >= 0)
        {
            var server = (ISqlServerInfo)grdvServer.GetRow(e.RowHandle);
            if (server != null && server.Id == ActiveServerId)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }
    }

    private async Task btnConnect_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (CurrentServer != null && ActiveServerId != CurrentServer.Id)
        {
            if (!await _command.CheckConnectionAsync(CurrentServer, 5))
            {
                this.ShowWarning(string.Format(Resources.CannotConnectToSqlServer, CurrentServer.Name));
                return;
            }
            
            // With a tenant found, the restart arguments read "-s <server id> -t <tenant id>";
            // otherwise only the "-s" part is passed.
            string args = $"-s {CurrentServer.Id}";

            var tenantId = await _command.GetTenantIdAsync(CurrentServer);

            if (tenantId != null)
            {
                args += $" -t {tenantId}";
            }

            _command.RestartApplication(args);
        }
    }
    
    private void ChangeServer(ISqlServerInfo server)
    {
        // The wizard edits a new object, so the original row changes only when the result handler
        // runs.
        SqlServerInfo changeServer = new SqlServerInfo(server.ConnectionString)
        {
            Id = server.Id,
            Alias = server.Alias
        };
        
        using (ISqlServerWizardView view = _command.GetSqlServerWizardView(changeServer))
        {
            view.OnWizardResult += (_, e) =>
            {
                if (WizardHandler(e))
                {
                    // Compared before SetConnectionString overwrites the value, after which the
                    // two would always match.
                    bool hasDifferentConnectionString = !e.ConnectionStringEqualsTo(server);
                    
                    server.SetConnectionString(e.GetConnectionString());
                    ((SqlServerInfo)server).Alias = e.Alias;
                    grdvServer.RefreshData();
                    
                    // An alias change alone, or any edit to an inactive server, needs no restart.
                    if (hasDifferentConnectionString && ActiveServerId == server.Id)
                    {
                        this.ShowWarning(ModuleResources.RestartApplication);
                        _command.RestartApplication();
                    }
                }
            };
            
            view.ShowDialog();
        }
    }

    private bool WizardHandler(ISqlServerInfo server)
    {
        // Rows with the same Id are excluded, so re-saving an edited server with an unchanged
        // connection string is not reported as a duplicate. A new server with a string equal to an
        // existing row's is rejected and not saved.
        if (Servers.Any(c => c.Id != server.Id && c.ConnectionStringEqualsTo(server)))
        {
            this.ShowWarning(Resources.ServerAlreadyExists);
            return false;
        }
        
        _command.SaveServer(server);
        return true;
    }

    private void btnMigrateProjects_ItemClick(object sender, ItemClickEventArgs e)
    {
        using (var view = _command.GetProjectMigrationView())
        {
            view.Show();
        }
    }
}
