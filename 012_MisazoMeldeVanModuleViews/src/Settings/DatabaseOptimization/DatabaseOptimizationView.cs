/*
 * Runs a maintenance dialog whose three buttons all go through RunAsync, each passing a different
 * command operation. RunAsync locks the buttons, waits for the operation behind the progress bar,
 * then fills the grid from the result, reloads the sizes from the command and shows any errors.
 * The handlers read _command only when a button is clicked, so a command set later through
 * WithCommand is the one that runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Database.Models;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

/// <summary>
/// Shows the database's file sizes and backups and the fragmentation of its indexes. Shrinking the
/// log file, clearing soft-deleted records and optimizing the indexes each give back the new
/// fragmentation and any errors; the sizes are read again afterwards.
/// </summary>
public partial class DatabaseOptimizationView : MeldeVanDialog, IDatabaseOptimizationView
{
    private IDatabaseOptimizationViewCommand _command;

    public DatabaseOptimizationView(IDatabaseOptimizationViewCommand command)
    {
        _command = command;
        InitializeComponent();

        Caption = Resources.DatabaseOptimization;
        btnIndexOptimize.Text = Resources.IndexOptimize;
        groupFragmentation.Text = Resources.IndexesFragmentationOk;

        btnShrinkLogFile.OnAsyncClick((_, _) => RunAsync(_command.ShrinkLogFileAsync));
        btnClearSoftDeletedRecords.OnAsyncClick((_, _) => RunAsync(() => _command.ClearSoftDeletedRecordsAsync(ReportProgress)));
        btnIndexOptimize.OnAsyncClick((_, _) => RunAsync(_command.IndexOptimizeAsync));
        CreateButtons([DialogResult.OK]);
    }

    /// <summary>
    /// Takes effect for the next button click or ready call, because no handler captured the
    /// earlier command.
    /// </summary>
    public void WithCommand(IDatabaseOptimizationViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public void SetDatabaseInfo(DatabaseInfo info)
    {
        lblDatabaseFileSize.Text = info.DatabaseFileSizeMb.ToString("n2");
        lblDatabaseUsed.Text = info.DatabaseUsedMb.ToString("n2");
        lblDatabaseFree.Text = info.DatabaseFreeMb.ToString("n2");
        lblLogFileSize.Text = info.LogFileSizeMb.ToString("n2");
        lblLogUsed.Text = info.LogUsedMb.ToString("n2");
        lblLogFree.Text = info.LogFreeMb.ToString("n2");
        // A database that has never been backed up shows an empty label rather than a date.
        lblLastDatabaseBackup.Text = info.LastDatabaseBackup?.ToString("g") ?? string.Empty;
        lblLastLogBackup.Text = info.LastLogBackup?.ToString("g") ?? string.Empty;
        lblRecoveryModel.Text = info.RecoveryModel;
        lblPowerPlan.Text = info.PowerPlan;
        lblPowerPlan.Appearance.ForeColor = info.PowerPlanWarning ? System.Drawing.Color.Red : System.Drawing.Color.Empty;
        // With no warning the override is switched off, so the label falls back to its normal
        // colour instead of drawing with Color.Empty.
        lblPowerPlan.Appearance.Options.UseForeColor = info.PowerPlanWarning;
    }

    public void SetFragmentationInfo(IList<IndexStats> stats) => gridFragmentation.DataSource = stats;

    private async Task RunAsync(Func<Task<IndexOptimizeResult>> operation)
    {
        // All three buttons are disabled together so that no second operation can start while one
        // is running.
        btnShrinkLogFile.Enabled = btnClearSoftDeletedRecords.Enabled = btnIndexOptimize.Enabled = false;
        try
        {
            var result = await WithProgressBarAsync(operation);
            SetFragmentationInfo(result.IndexesFragmentation);
            // If the operation or this reload throws, the steps after it are skipped, but the
            // finally block still restores the buttons.
            SetDatabaseInfo(await _command.GetDatabaseInfoAsync());
            if (result.Errors.Count > 0)
            {
                // Each error goes on its own line, so two errors show as two lines in one message.
                ShowError(string.Join(Environment.NewLine, result.Errors));
            }
        }
        finally
        {
            progressBar.Visible = false;
            btnShrinkLogFile.Enabled = btnClearSoftDeletedRecords.Enabled = btnIndexOptimize.Enabled = true;
        }
    }

    /// <summary>
    /// Called by the clearing of soft-deleted records, possibly off the UI thread: null while the
    /// tables are being found, then the percentage done.
    /// </summary>
    private void ReportProgress(int? percent)
    {
        if (InvokeRequired)
        {
            // BeginInvoke queues the update on the UI thread and returns at once, so the caller
            // does not wait for the redraw.
            BeginInvoke(() => ReportProgress(percent));
            return;
        }

        // A null value gives a marquee bar at 0. A value such as 40 gives a continuous bar filled
        // to 40.
        progressBar.Style = percent.HasValue ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
        progressBar.Value = percent ?? 0;
        progressBar.Visible = true;
    }
}
