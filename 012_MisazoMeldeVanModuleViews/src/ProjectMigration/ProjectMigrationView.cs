/*
 * Lets the user pick a source and a target SQL server, choose projects from the source and migrate
 * them through an injected command object that does the connection checks, dialogs and migration
 * work. The two lookup edits are bound to server lists set through SourceDatabases and
 * TargetDatabases. A change of server is cancelled in EditValueChanging when the command reports
 * no connection, and a change of source also clears the project list. EnableControls recomputes
 * which actions are available after each change of selection. The OK button runs OnMigrateAsync,
 * and the Cancel button signals the cancellation token that the migration receives.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;
using Misazo.MeldeVan.Database;
using Microsoft.VisualStudio.Threading;
using DevExpress.XtraEditors;
using System.Threading;

namespace Misazo.MeldeVan.Module.Views.ProjectMigration
{
    [LocalizationAttribute("d7ae87ea-f714-408d-ac13-1e7acea553b4")]
    public partial class ProjectMigrationView : MeldeVanDialog, IProjectMigrationView
    {
        private IProjectMigrationViewCommand? _command;
        /// <summary>
        /// Shared by the Cancel button handler and the migration call; the handler reads it only
        /// when clicked, so being created after CreateButtons is enough.
        /// </summary>
        private readonly CancellationTokenSource _cancellationSource;

        public ProjectMigrationView(IProjectMigrationViewCommand command)
        {
            _command = command;

            InitializeComponent();

            CreateButtons(
                new[] { DialogResult.OK, DialogResult.Cancel },
                buttons =>
                {
                    // Stays disabled until EnableControls finds two different servers and at least
                    // one project.
                    buttons[DialogResult.OK].Enabled = false;
                    // The async click subscription is tied to this form's lifetime through
                    // DisposeWhen.
                    buttons[DialogResult.OK].OnAsyncClick(OnMigrateAsync)
                        .DisposeWhen(this);
                    buttons[DialogResult.OK].Text = Resources.Migrate;
                    buttons[DialogResult.Cancel].Click += (_, _) => { _cancellationSource?.Cancel(); };
                }
            );

            MaximizeBox = true;
            FormBorderStyle = FormBorderStyle.Sizable;
            _cancellationSource = new CancellationTokenSource();

            // Run on Shown so button states match whatever lists and values were assigned before
            // display.
            Shown += (_, _) =>
            {
                EnableControls();
            };

            // These handlers can cancel a new selection before EditValueChanged runs.
            editSourceDb.EditValueChanging += editSourceDb_EditValueChanging;
            editTargetDb.EditValueChanging += editTargetDb_EditValueChanging;
        }

        /// <summary>
        /// Replaces the command that every handler below uses.
        /// </summary>
        public void WithCommand(IProjectMigrationViewCommand command)
        {
            _command = command;
        }

        #region IProjectMigrationView implement

        public IEnumerable<ISqlServerInfo>? SourceDatabases
        {
            // Until a list is assigned, the data source is the designer's Type object, so this
            // returns null.
            get => bindSrcFrom.DataSource as IEnumerable<ISqlServerInfo>;
            set => bindSrcFrom.DataSource = value;
        }

        public IEnumerable<ISqlServerInfo>? TargetDatabases
        {
            get => bindSrcTo.DataSource as IEnumerable<ISqlServerInfo>;
            set => bindSrcTo.DataSource = value;
        }

        public IEnumerable<Project>? SelectedProjects
        {
            // Never yields null: the designer's typeof(Project) placeholder is not a sequence, so
            // it becomes an empty list.
            get => bindSrcProject.DataSource as IEnumerable<Project> ?? new List<Project>();
            set => bindSrcProject.DataSource = value;
        }

        private ISqlServerInfo? CurrentSourceDatabase
        {
            // Looks up the bound row whose Id (the ValueMember) equals the edit value; null when
            // nothing is selected.
            get => editSourceDb.Properties.GetDataSourceRowByKeyValue(editSourceDb.EditValue)
                as ISqlServerInfo;
        }

        private ISqlServerInfo? CurrentTargetDatabase
        {
            get => editTargetDb.Properties.GetDataSourceRowByKeyValue(editTargetDb.EditValue)
                as ISqlServerInfo;
        }

        private Guid TargetServerId
        {
            set => editTargetDb.EditValue = value;
        }

        protected override Task ViewReadyAsync()
        {
            _command!.ViewReady();
            return Task.CompletedTask;
        }

        #endregion

        #region Events

        #region Select Datapots

        private void btnSelectProjects_Click(object? sender, EventArgs e)
        {
            // Ids of the current selection, so the selector pre-checks those projects.
            var projects = SelectedProjects!.Select(c => c.Id).ToHashSet();

            using var dialog = _command!.GetProjectsSelectorView(CurrentSourceDatabase!);
            dialog.SelectProject = project => projects.Contains(project.Id);

            if (dialog.Show() == DialogResult.OK)
            {
                // Only an OK result replaces the list; any other result keeps the earlier
                // selection.
                SelectedProjects = dialog.GetSelectedProjects();
                EnableControls();
            }
        }

        #endregion

        #region SourceDatabase

        private void editSourceDb_EditValueChanging(object? sender, ChangingEventArgs e)
        {
            // The new value must be a Guid matching exactly one listed server, as Single requires.
            var sqlServer = SourceDatabases!.Single(c => c.Id == (Guid)e.NewValue);

            if (_command!.CheckConnection(sqlServer))
            {
                // Projects picked from the previous source are dropped once the new source
                // connects.
                SelectedProjects = new List<Project>();
                grdvProject.RefreshData();
                return;
            }

            // Cancelling keeps the previously selected server in the editor.
            e.Cancel = true;
            this.ShowError(Module.Properties.Resources.UnableToConnectToTheDatabase + " " + sqlServer.FullName);
        }

        private void editSourceDb_EditValueChanged(object? sender, EventArgs e)
        {
            EnableControls();
            editSourceDb.Refresh();
        }

        #endregion

        #region TargetDatabase

        private void editTargetDb_EditValueChanging(object? sender, ChangingEventArgs e)
        {
            var sqlServer = TargetDatabases!.Single(c => c.Id == (Guid)e.NewValue);

            if (_command!.CheckConnection(sqlServer))
            {
                return;
            }

            e.Cancel = true;
            this.ShowError(Module.Properties.Resources.UnableToConnectToTheDatabase + " " + sqlServer.FullName);
        }

        private void editTargetDb_EditValueChanged(object? sender, EventArgs e)
        {
            EnableControls();
            editSourceDb.Refresh();
        }

        #endregion

        #region New Server

        private void btnNewServer_Click(object? sender, EventArgs args)
        {
            using var wizard = _command!.GetServerConnWizard();

            // On a successful save the target list is reloaded and the new server selected by its
            // Id; otherwise the warning is shown and the list is left as it was.
            wizard.OnWizardResult += (_, e) =>
            {
                if (_command!.SaveSqlServerInfo(e))
                {
                    TargetDatabases = _command!.GetUserServers();
                    TargetServerId = e.Id;
                    return;
                }

                this.ShowWarning(Infrastructure.Properties.Resources.ServerAlreadyExists);
            };

            wizard.ShowDialog();
        }

        #endregion

        #endregion

        #region Migration

        private async Task OnMigrateAsync(object? sender, EventArgs e)
        {
            // None keeps the dialog open during migration; only the success branch sets OK, which
            // closes it.
            DialogResult = DialogResult.None;
            var ctrl = (Control)sender!;
            // Disabling the clicked button blocks a second migration while one is running.
            ctrl.Enabled = false;

            var projectIds = SelectedProjects!.Select(p => p.Id).ToArray();
            // Source projects are kept, since deleteSourceProjects is false.
            var result = await WithProgressBarAsync(() => _command!.MigrateProjectsAsync(
                CurrentSourceDatabase!, 
                CurrentTargetDatabase!, 
                projectIds,
                deleteSourceProjects: false,
                _cancellationSource.Token)
            );
            // Three outcomes: success, an error message shown as an error, or an exception shown
            // in its own dialog.
            result.Switch(
                _ =>
                {
                    this.ShowInfo(Module.Properties.Resources.MigrationSuccess);
                    DialogResult = DialogResult.OK;
                },
                error => { this.ShowError(error.Value); },
                ex =>
                {
                    using var unexcpected = new ErrorMessageDialog(ex.Value);
                    unexcpected.Show();
                }
            );

            ctrl.Enabled = true;
        }
        #endregion

        #region Private helpers

        private void EnableControls()
        {
            // For example, source and target both set to the same server, or no projects selected,
            // leaves OK disabled.
            Buttons[DialogResult.OK].Enabled = CurrentSourceDatabase != null
                && CurrentTargetDatabase != null
                && CurrentSourceDatabase.Id != CurrentTargetDatabase.Id
                && SelectedProjects!.Any() == true;

            // Choosing projects needs only a source, since the selector is opened for that server.
            btnSelectProjects.Enabled = CurrentSourceDatabase != null;
        }
        #endregion
    }
}
