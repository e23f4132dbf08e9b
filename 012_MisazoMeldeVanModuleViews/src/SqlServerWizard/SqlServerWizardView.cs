/*
 * Runs a three-page wizard that collects SQL Server connection settings, checks the server and a
 * target database, can migrate that database, and reports the final connection info through
 * OnWizardResult. All editors are data-bound to one SqlServerLogin object through
 * bindSrcServerLogin. Its ListChanged handler takes back the Next permission on a page whenever a
 * field that page already checked is edited. Server work goes through the injected
 * ISqlServerWizardViewCommand, mostly wrapped in WithProgressBarAsync. Next is granted on the
 * connection page only when CheckServerConnectionAsync succeeds, and on the database page only
 * when CheckDatabaseConnectionAsync or a deploy succeeds. OnLoad must run before any handler,
 * because it creates the SqlServerLogin they read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Abstractions;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Extensions;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;
using Messages = Misazo.MeldeVan.Module.Properties.Resources;
using OneOf;
using OneOf.Types;
using DevExpress.XtraWizard;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

[Localization("0522a19c-4a1b-430d-9029-cba626cfa60f")]
public class SqlServerWizardView : FormWithProgressBar, ISqlServerWizardView
{
    /// <summary>
    /// Supplies the initial settings and performs every server query; it is set by the constructor
    /// and can be replaced through WithCommand.
    /// </summary>
    private ISqlServerWizardViewCommand _command;

    public void WithCommand(ISqlServerWizardViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// The login object is stored as the binding source's DataSource, so the bound editors and this
    /// property always share one instance.
    /// </summary>
    private SqlServerLogin SqlServerLogin
    {
        get => (SqlServerLogin)bindSrcServerLogin.DataSource;
        set => bindSrcServerLogin.DataSource = value;
    }

    /// <summary>
    /// The list instance is assigned once in the constructor; OnLoad and the free-text handler then
    /// change its contents in place.
    /// </summary>
    private List<SqlServerInstance> SqlServerInstances
    {
        get => (List<SqlServerInstance>)bindSrcServerInstance.DataSource;
        init => bindSrcServerInstance.DataSource = value;
    }

    private List<ListItem> AuthenticationMethods
    {
        set => bindSrcAuthentication.DataSource = value;
    }

    /// <summary>
    /// Raised only from the Finish button, with the info built from the current login values.
    /// </summary>
    public event Action<object, ISqlServerInfo>? OnWizardResult;

    /// <summary>
    /// One reusable entry for a server name typed by hand rather than picked from the list.
    /// </summary>
    private readonly SqlServerInstance _customServerInstance = new();

    public SqlServerWizardView(ISqlServerWizardViewCommand command)
    {
        _command = command;
        InitializeComponent();

        IconOptions.Icon = ImageResources.meldevan;
        editDatabaseName.Properties.TextEditStyle = TextEditStyles.Standard;
        // Fills the authentication lookup with ListItem entries whose Value is bound to
        // SqlServerLogin.Authentication.
        AuthenticationMethods = AuthenticationMethod.WindowsAuthentication.ToListItem(true);
        SqlServerInstances = new List<SqlServerInstance>();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        // Replaces the design-time type DataSource with a real login object holding the command's
        // initial settings.
        SqlServerLogin = new SqlServerLogin(_command.GetInitialSqlServerInfo());

        // The handler is attached after the data source is assigned, so that assignment does not
        // run the change logic.
        bindSrcServerLogin.ListChanged += BindSrcServerLoginListChanged;
        EnableControls();

        // Create Sql Server instance list and select an item.
        IEnumerable<SqlServerInstance> serverInstances = Enumerable.Empty<SqlServerInstance>();
        // A saved instance name is placed first so that it wins the case-insensitive
        // de-duplication below.
        if (!string.IsNullOrEmpty(SqlServerLogin.InstanceName))
        {
            serverInstances = [new SqlServerInstance { InstanceName = SqlServerLogin.InstanceName }];
        }

        // DistinctBy keeps the first match, so a saved ".\SQLEXPRESS" and a discovered
        // ".\sqlexpress" give one entry with the saved spelling.
        var result = serverInstances
            .Concat(_command.GetLocalSqlServerInstances())
            .DistinctBy(c => c.InstanceName, StringComparer.OrdinalIgnoreCase)
            .ToList();

        SqlServerInstances.AddRange(result);
        editServerInstance.EditValue = SqlServerLogin.InstanceName;

        // The install link is shown only when there is neither a saved instance nor a discovered
        // one.
        layoutItemInstall.Visibility = SqlServerInstances.Count == 0
            ? LayoutVisibility.Always
            : LayoutVisibility.Never;

        editServerInstance.ClosePopup();
        // With exactly one candidate, that instance is preselected so the user can check the
        // connection at once.
        if (SqlServerInstances.Count == 1)
        {
            SqlServerLogin.InstanceName = SqlServerInstances[0].InstanceName;
        }

        // Attach event handlers.
        btnCheckConnection.OnAsyncClick(CheckServerConnectionAsync);
        btnCheckDatabase.OnAsyncClick(CheckDatabaseConnectionAsync);

        // Marks the view ready only after the bindings and button handlers are in place.
        IsViewReady = true;
    }

    /// <summary>
    /// Navigation from the deploy page is fixed: forward always goes to the finish page and
    /// backward always goes to the connection page.
    /// </summary>
    private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
    {
        switch (e.Direction)
        {
            case Direction.Forward:
                if (e.PrevPage == wpDeployDatabase)
                {
                    e.Page = wpFinish;
                }

                break;
            case Direction.Backward:
                if (e.PrevPage == wpDeployDatabase)
                {
                    e.Page = wpServerConnection;
                }

                break;
        }
    }

    /// <summary>
    /// Does nothing when no one has subscribed; otherwise it passes the current settings as the
    /// wizard result.
    /// </summary>
    private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
    {
        if (null == OnWizardResult)
        {
            return;
        }

        var sqlServerInfo = SqlServerLogin.GetSqlServerInfo();
        OnWizardResult(this, sqlServerInfo);
    }

    /// <summary>
    /// Only ItemChanged events matter, meaning a bound property was written back from an editor;
    /// reset or list events are ignored.
    /// </summary>
    private void BindSrcServerLoginListChanged(object sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType != ListChangedType.ItemChanged)
        {
            return;
        }

        // One of the bound controls has changed => new connection
        // Check needs to be performed again.
        if (SqlServerLogin.IsModified(
                c => c.InstanceName,
                c => c.Authentication,
                c => c.Username,
                c => c.Password,
                c => c.Encrypt,
                c => c.TrustServerCertificate))
        {
            wpServerConnection.AllowNext = false;
        }

        // A new database name must be checked again before the user can leave the database page.
        if (SqlServerLogin.IsModified(c => c.DatabaseName))
        {
            wpDeployDatabase.AllowNext = false;
        }

        // Runs after both IsModified checks, so each of them compares against the state before
        // this edit.
        SqlServerLogin.AcceptChanges();
        EnableControls();
    }

    /// <summary>
    /// Username and password apply only to SQL Server authentication, and the database check needs
    /// a name that is not blank.
    /// </summary>
    private void EnableControls()
    {
        var sqlServerCredentialsAccess = SqlServerLogin.Authentication == AuthenticationMethod.SqlServerAuthentication;
        editUsername.Enabled = sqlServerCredentialsAccess;
        editPassword.Enabled = sqlServerCredentialsAccess;
        btnCheckDatabase.Enabled = !string.IsNullOrWhiteSpace(SqlServerLogin.DatabaseName);
    }

    /// <summary>
    /// The page's controls are locked while the check runs and unlocked afterwards; any exception
    /// is shown instead of being passed on, so the unlock always happens.
    /// </summary>
    private async Task CheckServerConnectionAsync(object sender, EventArgs e)
    {
        EnableContentArea(wpServerConnection, false);
        try
        {
            await CheckServerConnectionAsync();
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        EnableContentArea(wpServerConnection, true);
    }

    /// <summary>
    /// The check button is enabled only when the editor holds a non-empty string.
    /// </summary>
    private void EditServerInstanceEditValueChanged(object sender, EventArgs e)
    {
        // Triggered by user choice (list item)
        btnCheckConnection.Enabled = !string.IsNullOrEmpty(editServerInstance.EditValue as string);
    }

    /// <summary>
    /// Handles text typed into the lookup that matches no entry.
    /// </summary>
    private void EditServerInstanceProcessNewValue(object sender, ProcessNewValueEventArgs e)
    {
        // Triggered by user free style input.
        if (e.DisplayValue is string instanceName && !string.IsNullOrEmpty(instanceName))
        {
            // The typed name is written both to the shared entry and to the login, so the binding
            // sees the new value.
            _customServerInstance.InstanceName = SqlServerLogin.InstanceName = instanceName;
            // The same entry object is added at most once, so a later typed name renames that
            // entry instead of adding another.
            if (!SqlServerInstances.Contains(_customServerInstance))
            {
                SqlServerInstances.Add(_customServerInstance);
            }
        }

        // Handled is set even for empty input, so the editor does not process the typed text any
        // further.
        e.Handled = true;
    }

    /// <summary>
    /// Wired to both the encryption and the trust-certificate checkboxes; either change forces a
    /// new server check.
    /// </summary>
    private void chkEncryptConn_CheckedChanged(object sender, EventArgs e)
    {
        wpServerConnection.AllowNext = false;
    }

    /// <summary>
    /// Same lock, catch and unlock pattern as the server check, applied to the database page.
    /// </summary>
    private async Task CheckDatabaseConnectionAsync(object sender, EventArgs args)
    {
        EnableContentArea(wpDeployDatabase, false);
        try
        {
            await CheckDatabaseConnectionAsync();
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        EnableContentArea(wpDeployDatabase, true);
    }

    /// <summary>
    /// Deploy database to server.
    /// </summary>
    private async Task DeployDatabaseAsync(string connectionString)
    {
        // Both navigation buttons are locked while the migration runs.
        wpDeployDatabase.AllowNext = false;
        wpDeployDatabase.AllowBack = false;

        (await WithProgressBarAsync(() => _command.MigrateAsync(connectionString)))
            .Switch(_ =>
                {
                    wpDeployDatabase.AllowNext = true;
                },
                error =>
                {
                    ShowErrorMessage(error.Value);
                },
                ex =>
                {
                    using var errorMessageDialog = new ErrorMessageDialog(ex.Value);
                    errorMessageDialog.Show();
                });

        // Back is restored whatever the outcome; Next stays set only in the success case.
        wpDeployDatabase.AllowBack = true;

        // Add the new database to the list of databases.
        if (wpDeployDatabase.AllowNext && !editDatabaseName.Properties.Items.Contains(editDatabaseName.EditValue))
        {
            // After a successful migration the new name is added to the dropdown, next to the
            // databases found on the server.
            editDatabaseName.Properties.Items.Add(editDatabaseName.EditValue);
        }
    }

    private static void ShowErrorMessage(string message)
    {
        XtraMessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
    }

    /// <summary>
    /// Opens the address returned by the command with the shell, and reports any failure in a
    /// message box.
    /// </summary>
    private void hyperlinkLabelControl1_Click(object sender, EventArgs e)
    {
        try
        {
            Process.Start(new ProcessStartInfo
            {
                FileName = _command.GetSqlServerDownloadsUri(),
                UseShellExecute = true
            });
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Only the page's direct children are changed; on these pages that is the layout control,
    /// whose Enabled state also applies to the editors it contains.
    /// </summary>
    private static void EnableContentArea(WizardPage page, bool enabled)
    {
        page.UseWaitCursor = !enabled;
        foreach (Control control in page.Controls)
        {
            control.Enabled = enabled;
        }
    }

    /// <summary>
    /// Becomes true at the end of OnLoad.
    /// </summary>
    public bool IsViewReady { get; private set; }

    public void DisposeWith(params IDisposable[] disposables)
    {
    }

    public void RunBeforeViewReady(Func<Task> task)
    {
    }

    public void RunAfterViewReady(Func<Task> task)
    {
    }

    /// <summary>
    /// Checks run in order: connectivity, minimum product version, then the list of databases. Each
    /// failure returns early, before Next is granted.
    /// </summary>
    private async Task CheckServerConnectionAsync()
    {
        wpServerConnection.AllowBack = false; // Don't let them back into this page until connection is up & running.
        var connectionString = SqlServerLogin.GetConnectionString();

        var serverExistsResult = await WithProgressBarAsync(() => _command.CheckServerConnectionAsync(connectionString));
        // The second OneOf case carries the connection error text.
        if (serverExistsResult.TryPickT1(out var serverExistsError, out _))
        {
            using var errorDialog = new FailedConnectionDialog();
            errorDialog.UserFriendlyMessage = string.Format(Resources.CannotConnectToSqlServer, SqlServerLogin.InstanceName);
            errorDialog.ErrorMessage = serverExistsError.Value;
            errorDialog.Show();
            return;
        }

        if (!await WithProgressBarAsync(() => _command.HasMinimalProductVersionAsync(connectionString)))
        {
            XtraMessageBox.Show(Resources.ServerVersionNotSupported, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        var databases = await WithProgressBarAsync(() => _command.GetMeldeVanDatabasesAsync(connectionString));
        // With exactly one database found, it is preselected in the login, which updates the bound
        // combo box.
        if (databases.Length == 1)
        {
            SqlServerLogin.DatabaseName = databases[0];
        }

        // The dropdown is replaced, not merged, so names from an earlier server do not remain.
        editDatabaseName.Properties.Items.Clear();
        editDatabaseName.Properties.Items.AddRange(Array.ConvertAll(databases, Convert.ToString));

        // Next and Back are enabled only after all three checks have passed.
        wpServerConnection.AllowNext = true;
        wpServerConnection.AllowBack = true;
    }

    /// <summary>
    /// Decides whether the chosen database can be used as it is, must be migrated first, or must be
    /// rejected. The decision is based on the accessibility status and on further checks.
    /// </summary>
    private async Task CheckDatabaseConnectionAsync()
    {
        var databaseName = SqlServerLogin.DatabaseName;
        var connectionString = SqlServerLogin.GetConnectionString();

        var dbAccessResult = await WithProgressBarAsync(() => _command.CheckDatabaseAccessibilityAsync(connectionString!));

        // The first OneOf case is the DbAccessStatus value, read in the switch below; the second
        // case is the error text.
        if (dbAccessResult.TryPickT1(out var dbAccessError, out var statusResult))
        {
            using var errorDialog = new FailedConnectionDialog();
            errorDialog.UserFriendlyMessage = string.Format(Messages.CannotConnectToDatabase, databaseName);
            errorDialog.ErrorMessage = dbAccessError.Value;
            errorDialog.Show();
            return;
        }

        switch (statusResult)
        {
            case DbAccessStatus.Accessible:
                // System databases are rejected before any permission check, and Next stays
                // disabled.
                if (_command.IsSystemDatabase(connectionString))
                {
                    XtraMessageBox.Show(string.Format(Messages.ErrorDatabaseSystem, databaseName), Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    break;
                }

                // Check if the user has permissions to manage the DDL.
                if (!await WithProgressBarAsync(() => _command.HasMinimalDatabasePermissionsAsync(connectionString)))
                {
                    XtraMessageBox.Show(Resources.MissingMinimalDbPermissions, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    // An existing database with no tables is treated as safe to migrate after
                    // confirmation. A database that has tables must already be a MeldeVan database.
                    if (!await WithProgressBarAsync(() => _command.DatabaseHasTablesAsync(connectionString)))
                    {
                        // Migration starts only if the user confirms with OK; Cancel leaves Next
                        // disabled.
                        if (XtraMessageBox.Show(string.Format(Messages.EmptyDbWarning, databaseName), Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            await DeployDatabaseAsync(connectionString);
                        }
                    }
                    else
                    {
                        // A database with tables is accepted only if the command recognizes it as
                        // a MeldeVan database; nothing is migrated in that case.
                        if (await WithProgressBarAsync(() => _command.IsMeldeVanDatabaseAsync(connectionString)))
                        {
                            wpDeployDatabase.AllowNext = true;
                        }
                        else
                        {
                            XtraMessageBox.Show(string.Format(Resources.IsNotMeldeVanDatabase, databaseName),
                                Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
                break;
            case DbAccessStatus.NotFound:
                // NotFound is taken to mean the database is missing, so creating it through
                // migration is offered.
                if (XtraMessageBox.Show(string.Format(Resources.DbNotExistCreateNew, databaseName), Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // Azure SQL databases are not created here; the user is told to set them up by
                    // hand, and Next stays disabled.
                    if (!await WithProgressBarAsync(() => _command.IsAzureSqlDatabaseAsync(connectionString)))
                    {
                        await DeployDatabaseAsync(connectionString);
                    }
                    else
                    {
                        XtraMessageBox.Show(Messages.AzureDatabaseManualSetup, Messages.AzureDbConfigurationWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                break;
            // Offline and access-denied statuses only show a message and leave Next disabled.
            case DbAccessStatus.Offline:
                XtraMessageBox.Show(string.Format(Messages.DatabaseOffline, databaseName), Messages.DatabaseOfflineCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
            case DbAccessStatus.NoAccess:
                XtraMessageBox.Show(string.Format(Messages.DatabaseAccessDenied, databaseName), Messages.DatabaseAccessDeniedCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                break;
        }
    }

    #region Dispose & Wire up
        
    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container holds the binding sources created with it, so disposing it
        // releases them as well.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new global::System.ComponentModel.Container();
        global::System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(global::Misazo.MeldeVan.Module.Views.SqlServerWizard.SqlServerWizardView));
        this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
        this.wpServerConnection = new DevExpress.XtraWizard.WizardPage();
        this.layoutControl3 = new DevExpress.XtraLayout.LayoutControl();
        this.bindSrcServerLogin = new System.Windows.Forms.BindingSource(this.components);
        this.editAuthentication = new DevExpress.XtraEditors.LookUpEdit();
        this.bindSrcAuthentication = new System.Windows.Forms.BindingSource(this.components);
        this.chkTrustCert = new DevExpress.XtraEditors.CheckEdit();
        this.btnCheckConnection = new DevExpress.XtraEditors.SimpleButton();
        this.chkEncryptConn = new DevExpress.XtraEditors.CheckEdit();
        this.editPassword = new DevExpress.XtraEditors.TextEdit();
        this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
        this.editUsername = new DevExpress.XtraEditors.TextEdit();
        this.editServerInstance = new DevExpress.XtraEditors.LookUpEdit();
        this.bindSrcServerInstance = new System.Windows.Forms.BindingSource(this.components);
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutItemInstall = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
        this.wpFinish = new DevExpress.XtraWizard.CompletionWizardPage();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.textSuccess = new DevExpress.XtraEditors.LabelControl();
        this.wpDeployDatabase = new DevExpress.XtraWizard.WizardPage();
        this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.btnCheckDatabase = new DevExpress.XtraEditors.SimpleButton();
        this.editDatabaseName = new DevExpress.XtraEditors.ComboBoxEdit();
        this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
        this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
        this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
        ((global::System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
        this.wizardControl1.SuspendLayout();
        this.wpServerConnection.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl3)).BeginInit();
        this.layoutControl3.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcServerLogin)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editAuthentication.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcAuthentication)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.chkTrustCert.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.chkEncryptConn.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editUsername.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editServerInstance.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcServerInstance)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutItemInstall)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
        this.wpFinish.SuspendLayout();
        this.wpDeployDatabase.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
        this.layoutControl2.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.editDatabaseName.Properties)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
        this.SuspendLayout();
        // 
        // wizardControl1
        // 
        this.wizardControl1.Appearance.Page.BackColor = global::System.Drawing.Color.WhiteSmoke;
        this.wizardControl1.Appearance.Page.Options.UseBackColor = true;
        this.wizardControl1.Controls.Add(this.wpServerConnection);
        this.wizardControl1.Controls.Add(this.wpFinish);
        this.wizardControl1.Controls.Add(this.wpDeployDatabase);
        resources.ApplyResources(this.wizardControl1, "wizardControl1");
        this.wizardControl1.ImageOptions.Layout = global::System.Windows.Forms.ImageLayout.Tile;
        this.wizardControl1.Name = "wizardControl1";
        this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wpServerConnection,
            this.wpDeployDatabase,
            this.wpFinish});
        this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
        this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
        this.wizardControl1.FinishClick += new global::System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
        // 
        // wpServerConnection
        // 
        this.wpServerConnection.AllowNext = false;
        this.wpServerConnection.Controls.Add(this.layoutControl3);
        resources.ApplyResources(this.wpServerConnection, "wpServerConnection");
        this.wpServerConnection.Name = "wpServerConnection";
        // 
        // layoutControl3
        // 
        this.layoutControl3.Controls.Add(this.editAuthentication);
        this.layoutControl3.Controls.Add(this.chkTrustCert);
        this.layoutControl3.Controls.Add(this.btnCheckConnection);
        this.layoutControl3.Controls.Add(this.chkEncryptConn);
        this.layoutControl3.Controls.Add(this.editPassword);
        this.layoutControl3.Controls.Add(this.hyperlinkLabelControl1);
        this.layoutControl3.Controls.Add(this.editUsername);
        this.layoutControl3.Controls.Add(this.editServerInstance);
        resources.ApplyResources(this.layoutControl3, "layoutControl3");
        this.layoutControl3.Name = "layoutControl3";
        this.layoutControl3.Root = this.Root;
        // 
        // bindSrcServerLogin
        // 
        this.bindSrcServerLogin.DataSource = typeof(global::Misazo.MeldeVan.Module.Views.SqlServerWizard.SqlServerLogin);
        // 
        // editAuthentication
        // 
        this.editAuthentication.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "Authentication", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.editAuthentication, "editAuthentication");
        this.editAuthentication.Name = "editAuthentication";
        this.editAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editAuthentication.Properties.Buttons"))))});
        this.editAuthentication.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editAuthentication.Properties.Columns"), resources.GetString("editAuthentication.Properties.Columns1"), ((int)(resources.GetObject("editAuthentication.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editAuthentication.Properties.Columns3"))), resources.GetString("editAuthentication.Properties.Columns4"), ((bool)(resources.GetObject("editAuthentication.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editAuthentication.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editAuthentication.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editAuthentication.Properties.Columns8"))))});
        this.editAuthentication.Properties.DataSource = this.bindSrcAuthentication;
        this.editAuthentication.Properties.DisplayMember = "Text";
        this.editAuthentication.Properties.ShowFooter = false;
        this.editAuthentication.Properties.ShowHeader = false;
        this.editAuthentication.Properties.ShowLines = false;
        this.editAuthentication.Properties.ValueMember = "Value";
        this.editAuthentication.StyleController = this.layoutControl3;
        // 
        // bindSrcAuthentication
        // 
        this.bindSrcAuthentication.DataSource = typeof(global::Misazo.MeldeVan.Domain.Custom.ListItem);
        // 
        // chkTrustCert
        // 
        this.chkTrustCert.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "TrustServerCertificate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.chkTrustCert, "chkTrustCert");
        this.chkTrustCert.Name = "chkTrustCert";
        this.chkTrustCert.Properties.Caption = resources.GetString("chkTrustCert.Properties.Caption");
        this.chkTrustCert.StyleController = this.layoutControl3;
        this.chkTrustCert.CheckedChanged += new System.EventHandler(this.chkEncryptConn_CheckedChanged);
        // 
        // btnCheckConnection
        // 
        resources.ApplyResources(this.btnCheckConnection, "btnCheckConnection");
        this.btnCheckConnection.Name = "btnCheckConnection";
        this.btnCheckConnection.StyleController = this.layoutControl3;
        // 
        // chkEncryptConn
        // 
        this.chkEncryptConn.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "Encrypt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.chkEncryptConn, "chkEncryptConn");
        this.chkEncryptConn.Name = "chkEncryptConn";
        this.chkEncryptConn.Properties.Caption = resources.GetString("chkEncryptConn.Properties.Caption");
        this.chkEncryptConn.StyleController = this.layoutControl3;
        this.chkEncryptConn.CheckedChanged += new System.EventHandler(this.chkEncryptConn_CheckedChanged);
        // 
        // editPassword
        // 
        this.editPassword.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.editPassword, "editPassword");
        this.editPassword.Name = "editPassword";
        this.editPassword.Properties.UseSystemPasswordChar = true;
        this.editPassword.StyleController = this.layoutControl3;
        // 
        // hyperlinkLabelControl1
        // 
        this.hyperlinkLabelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
        resources.ApplyResources(this.hyperlinkLabelControl1, "hyperlinkLabelControl1");
        this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
        this.hyperlinkLabelControl1.StyleController = this.layoutControl3;
        this.hyperlinkLabelControl1.Click += new System.EventHandler(this.hyperlinkLabelControl1_Click);
        // 
        // editUsername
        // 
        this.editUsername.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "Username", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.editUsername, "editUsername");
        this.editUsername.Name = "editUsername";
        this.editUsername.StyleController = this.layoutControl3;
        // 
        // editServerInstance
        // 
        this.editServerInstance.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "InstanceName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.editServerInstance, "editServerInstance");
        this.editServerInstance.Name = "editServerInstance";
        this.editServerInstance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editServerInstance.Properties.Buttons"))))});
        this.editServerInstance.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editServerInstance.Properties.Columns"), resources.GetString("editServerInstance.Properties.Columns1"), ((int)(resources.GetObject("editServerInstance.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("editServerInstance.Properties.Columns3"))), resources.GetString("editServerInstance.Properties.Columns4"), ((bool)(resources.GetObject("editServerInstance.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("editServerInstance.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("editServerInstance.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("editServerInstance.Properties.Columns8"))))});
        this.editServerInstance.Properties.DataSource = this.bindSrcServerInstance;
        this.editServerInstance.Properties.DisplayMember = "InstanceName";
        this.editServerInstance.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
        this.editServerInstance.Properties.ShowFooter = false;
        this.editServerInstance.Properties.ShowHeader = false;
        this.editServerInstance.Properties.ShowLines = false;
        this.editServerInstance.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        this.editServerInstance.Properties.ValidateOnEnterKey = true;
        this.editServerInstance.Properties.ValueMember = "InstanceName";
        this.editServerInstance.StyleController = this.layoutControl3;
        this.editServerInstance.ProcessNewValue += new DevExpress.XtraEditors.Controls.ProcessNewValueEventHandler(this.EditServerInstanceProcessNewValue);
        this.editServerInstance.EditValueChanged += new global::System.EventHandler(this.EditServerInstanceEditValueChanged);
        // 
        // bindSrcServerInstance
        // 
        this.bindSrcServerInstance.DataSource = typeof(global::Misazo.MeldeVan.Module.Views.SqlServerWizard.SqlServerInstance);
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.layoutControlGroup1,
            this.layoutControlItem9});
        this.Root.Name = "Root";
        this.Root.Size = new global::System.Drawing.Size(619, 364);
        this.Root.TextVisible = false;
        // 
        // layoutControlGroup3
        // 
        this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutItemInstall,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem11});
        this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
        this.layoutControlGroup3.Name = "layoutControlGroup3";
        this.layoutControlGroup3.Size = new global::System.Drawing.Size(599, 180);
        resources.ApplyResources(this.layoutControlGroup3, "layoutControlGroup3");
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.editServerInstance;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem1.Size = new global::System.Drawing.Size(575, 26);
        resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
        this.layoutControlItem1.TextSize = new global::System.Drawing.Size(70, 13);
        // 
        // layoutItemInstall
        // 
        this.layoutItemInstall.Control = this.hyperlinkLabelControl1;
        this.layoutItemInstall.Location = new System.Drawing.Point(0, 26);
        this.layoutItemInstall.Name = "layoutItemInstall";
        this.layoutItemInstall.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 3, 3, 3);
        this.layoutItemInstall.Size = new global::System.Drawing.Size(575, 19);
        resources.ApplyResources(this.layoutItemInstall, "layoutItemInstall");
        this.layoutItemInstall.TextSize = new global::System.Drawing.Size(70, 13);
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.editUsername;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 83);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem3.Size = new global::System.Drawing.Size(575, 26);
        resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
        this.layoutControlItem3.TextSize = new global::System.Drawing.Size(70, 13);
        // 
        // layoutControlItem4
        // 
        this.layoutControlItem4.Control = this.editPassword;
        this.layoutControlItem4.Location = new System.Drawing.Point(0, 109);
        this.layoutControlItem4.Name = "layoutControlItem4";
        this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem4.Size = new global::System.Drawing.Size(575, 26);
        resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
        this.layoutControlItem4.TextSize = new global::System.Drawing.Size(70, 13);
        // 
        // layoutControlItem11
        // 
        this.layoutControlItem11.Control = this.editAuthentication;
        this.layoutControlItem11.Location = new System.Drawing.Point(0, 45);
        this.layoutControlItem11.Name = "layoutControlItem11";
        this.layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 15, 3);
        this.layoutControlItem11.Size = new global::System.Drawing.Size(575, 38);
        resources.ApplyResources(this.layoutControlItem11, "layoutControlItem11");
        this.layoutControlItem11.TextSize = new global::System.Drawing.Size(70, 13);
        // 
        // layoutControlGroup1
        // 
        this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem6});
        this.layoutControlGroup1.Location = new System.Drawing.Point(0, 180);
        this.layoutControlGroup1.Name = "layoutControlGroup1";
        this.layoutControlGroup1.Size = new global::System.Drawing.Size(599, 97);
        resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
        // 
        // layoutControlItem5
        // 
        this.layoutControlItem5.Control = this.chkEncryptConn;
        this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem5.Name = "layoutControlItem5";
        this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem5.Size = new global::System.Drawing.Size(575, 26);
        this.layoutControlItem5.TextSize = new global::System.Drawing.Size(0, 0);
        this.layoutControlItem5.TextVisible = false;
        // 
        // layoutControlItem6
        // 
        this.layoutControlItem6.Control = this.chkTrustCert;
        this.layoutControlItem6.Location = new System.Drawing.Point(0, 26);
        this.layoutControlItem6.Name = "layoutControlItem6";
        this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem6.Size = new global::System.Drawing.Size(575, 26);
        this.layoutControlItem6.TextSize = new global::System.Drawing.Size(0, 0);
        this.layoutControlItem6.TextVisible = false;
        // 
        // layoutControlItem9
        // 
        this.layoutControlItem9.ContentHorzAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.layoutControlItem9.Control = this.btnCheckConnection;
        this.layoutControlItem9.Location = new System.Drawing.Point(0, 277);
        this.layoutControlItem9.Name = "layoutControlItem9";
        this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem9.Size = new global::System.Drawing.Size(599, 67);
        this.layoutControlItem9.TextSize = new global::System.Drawing.Size(0, 0);
        this.layoutControlItem9.TextVisible = false;
        // 
        // wpFinish
        // 
        this.wpFinish.Controls.Add(this.labelControl2);
        this.wpFinish.Controls.Add(this.textSuccess);
        resources.ApplyResources(this.wpFinish, "wpFinish");
        this.wpFinish.Name = "wpFinish";
        // 
        // labelControl2
        // 
        resources.ApplyResources(this.labelControl2, "labelControl2");
        this.labelControl2.Name = "labelControl2";
        // 
        // textSuccess
        // 
        resources.ApplyResources(this.textSuccess, "textSuccess");
        this.textSuccess.Name = "textSuccess";
        // 
        // wpDeployDatabase
        // 
        this.wpDeployDatabase.AllowNext = false;
        this.wpDeployDatabase.Controls.Add(this.layoutControl2);
        resources.ApplyResources(this.wpDeployDatabase, "wpDeployDatabase");
        this.wpDeployDatabase.Name = "wpDeployDatabase";
        // 
        // layoutControl2
        // 
        resources.ApplyResources(this.layoutControl2, "layoutControl2");
        this.layoutControl2.Controls.Add(this.labelControl1);
        this.layoutControl2.Controls.Add(this.btnCheckDatabase);
        this.layoutControl2.Controls.Add(this.editDatabaseName);
        this.layoutControl2.Name = "layoutControl2";
        this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(712, 45, 650, 400);
        this.layoutControl2.Root = this.layoutControlGroup2;
        // 
        // labelControl1
        // 
        resources.ApplyResources(this.labelControl1, "labelControl1");
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.StyleController = this.layoutControl2;
        // 
        // btnCheckDatabase
        // 
        resources.ApplyResources(this.btnCheckDatabase, "btnCheckDatabase");
        this.btnCheckDatabase.Name = "btnCheckDatabase";
        this.btnCheckDatabase.StyleController = this.layoutControl2;
        // 
        // editDatabaseName
        // 
        this.editDatabaseName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bindSrcServerLogin, "DatabaseName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this.editDatabaseName, "editDatabaseName");
        this.editDatabaseName.Name = "editDatabaseName";
        this.editDatabaseName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("editDatabaseName.Properties.Buttons"))))});
        this.editDatabaseName.StyleController = this.layoutControl2;
        // 
        // layoutControlGroup2
        // 
        this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        this.layoutControlGroup2.GroupBordersVisible = false;
        this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlItem10});
        this.layoutControlGroup2.Name = "Root";
        this.layoutControlGroup2.Size = new global::System.Drawing.Size(619, 163);
        this.layoutControlGroup2.TextVisible = false;
        // 
        // layoutControlGroup4
        // 
        this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
        this.layoutControlGroup4.Location = new System.Drawing.Point(0, 19);
        this.layoutControlGroup4.Name = "layoutControlGroup4";
        this.layoutControlGroup4.Size = new global::System.Drawing.Size(599, 124);
        this.layoutControlGroup4.Spacing = new DevExpress.XtraLayout.Utils.Padding(100, 100, 50, 2);
        this.layoutControlGroup4.TextVisible = false;
        // 
        // layoutControlItem7
        // 
        this.layoutControlItem7.Control = this.editDatabaseName;
        this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem7.Name = "layoutControlItem7";
        this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem7.Size = new global::System.Drawing.Size(379, 26);
        resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
        this.layoutControlItem7.TextSize = new global::System.Drawing.Size(75, 13);
        // 
        // layoutControlItem8
        // 
        this.layoutControlItem8.Control = this.btnCheckDatabase;
        resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
        this.layoutControlItem8.Location = new System.Drawing.Point(0, 26);
        this.layoutControlItem8.MaxSize = new global::System.Drawing.Size(114, 26);
        this.layoutControlItem8.MinSize = new global::System.Drawing.Size(114, 26);
        this.layoutControlItem8.Name = "layoutControlItem8";
        this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem8.Size = new global::System.Drawing.Size(379, 26);
        this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        this.layoutControlItem8.TextSize = new global::System.Drawing.Size(0, 0);
        this.layoutControlItem8.TextVisible = false;
        // 
        // layoutControlItem10
        // 
        this.layoutControlItem10.Control = this.labelControl1;
        this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem10.Name = "layoutControlItem10";
        this.layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem10.Size = new global::System.Drawing.Size(599, 19);
        this.layoutControlItem10.TextSize = new global::System.Drawing.Size(0, 0);
        this.layoutControlItem10.TextVisible = false;
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.wizardControl1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SqlServerWizardView";
        ((global::System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
        this.wizardControl1.ResumeLayout(false);
        this.wpServerConnection.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl3)).EndInit();
        this.layoutControl3.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcServerLogin)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editAuthentication.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcAuthentication)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.chkTrustCert.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.chkEncryptConn.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editPassword.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editUsername.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.editServerInstance.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.bindSrcServerInstance)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutItemInstall)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
        this.wpFinish.ResumeLayout(false);
        this.wpFinish.PerformLayout();
        this.wpDeployDatabase.ResumeLayout(false);
        this.wpDeployDatabase.PerformLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
        this.layoutControl2.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)(this.editDatabaseName.Properties)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
        ((global::System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
        this.ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraWizard.WizardControl wizardControl1;
    private DevExpress.XtraWizard.WizardPage wpServerConnection;
    private DevExpress.XtraWizard.CompletionWizardPage wpFinish;
    private DevExpress.XtraEditors.SimpleButton btnCheckConnection;
    private DevExpress.XtraWizard.WizardPage wpDeployDatabase;
    private DevExpress.XtraEditors.SimpleButton btnCheckDatabase;
    private System.Windows.Forms.BindingSource bindSrcServerLogin;
    private DevExpress.XtraEditors.TextEdit editUsername;
    private DevExpress.XtraEditors.TextEdit editPassword;
    private DevExpress.XtraEditors.ComboBoxEdit editDatabaseName;
    private DevExpress.XtraEditors.LookUpEdit editServerInstance;
    private System.Windows.Forms.BindingSource bindSrcServerInstance;
    private DevExpress.XtraLayout.LayoutControl layoutControl2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
    private DevExpress.XtraEditors.CheckEdit chkTrustCert;
    private DevExpress.XtraEditors.CheckEdit chkEncryptConn;
    private DevExpress.XtraLayout.LayoutControl layoutControl3;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutItemInstall;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraEditors.LabelControl textSuccess;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LookUpEdit editAuthentication;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private System.Windows.Forms.BindingSource bindSrcAuthentication;

    #endregion

    /// <summary>
    /// Explicit interface members forward to the Form methods of the same names.
    /// </summary>
    void ISqlServerWizardView.Close() => Close();

    DialogResult ISqlServerWizardView.ShowDialog() => ShowDialog();
}
