using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models;
using Misazo.MeldeVan.Shared.Extensions;
using System.Reactive.Linq;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

/// <summary>
/// The screen for ISyncChangesView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public partial class SyncChangesView : MeldeVanDialog, ISyncChangesView
{
    private readonly CancellationTokenSource _cancellationToken = new();

    private ISyncChangesViewCommand _command;

    private List<Post> Posts
    {
        get => bindSrcPosts.DataSource as List<Post> ?? [];
        set => bindSrcPosts.DataSource = value;
    }

    private Post? CurrentPost =>
        bindSrcPosts.Current as Post;

    public SyncChangesView(ISyncChangesViewCommand command)
    {
        _command = command;
        InitializeComponent();

        FormBorderStyle = FormBorderStyle.Sizable;
        Caption = Resources.SubmitChanges;

        colPostNr.Caption = Resources.PostNr;
        colChanged.Caption = Resources.Changed;
        colHttpError.Caption = Resources.Error;
        btnViewOriginal.Text = Resources.ViewOriginalPost;
        btnOpenProject.Text = Resources.OpenProjectInConnected;

        // The warning row stays hidden until the contract is loaded and shows a master project.
        layoutItemMasterProjectWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        btnViewOriginal.Enabled = false;

        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, buttons =>
        {
            var btnSubmit = (Control)buttons[DialogResult.OK];
            btnSubmit.Text = Resources.Submit;
            // Stays disabled until the permission and project state are loaded.
            btnSubmit.Enabled = false;
            btnSubmit.OnAsyncClick(btnSubmit_ClickAsync).DisposeWhen(this);
        });

        // Closing the form cancels a submit still in flight.
        FormClosing += (_, _) => _cancellationToken.Cancel();
        btnViewOriginal.OnAsyncClick(btnViewOriginal_ClickAsync).DisposeWhen(this);
        btnOpenProject.OnAsyncClick(btnOpenProject_ClickAsync).DisposeWhen(this);
    }

    public void WithCommand(ISyncChangesViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        GeminiConnectedContractInfo? contract = null;
        var permitted = false;
        var projectOpen = false;

        await WithProgressBarAsync(async () =>
        {
            Posts = await _command.GetPostsAsync();
            permitted = await _command.PermittedSynchronizeAsync();
            projectOpen = await _command.IsProjectOpenAsync();
            contract = await _command.GetConnectedContractStatusAsync();
        }, true);

        // With a master project only budgets are uploaded, which the warning row tells the user.
        if (contract?.HasMasterProject == true)
        {
            lblMasterProjectWarning.Text = string.Format(
                Resources.MasterProjectUploadWarning,
                contract.MasterProject?.ProjectName,
                contract.MasterProject?.ProjectNumber);
            layoutItemMasterProjectWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        // Submitting needs the user's permission to synchronize and a project that is open.
        if (Buttons?[DialogResult.OK] is { } btnSubmit)
        {
            btnSubmit.Enabled = permitted && projectOpen;
        }
    }

    private async Task btnSubmit_ClickAsync(object sender, EventArgs e)
    {
        // Reset to None so the dialog stays open while the async work runs; a finished submit sets
        // OK and closes explicitly.
        DialogResult = DialogResult.None;

        var button = (Control)Buttons[DialogResult.OK];
        button.Enabled = false;

        // A newer installation has taken over the database; this one must not upload.
        if (await _command.HasNewerInstallationAsync())
        {
            ShowWarning(Resources.NewerInstallationDetected);
            return;
        }

        UploadResult result;
        try
        {
            result = await WithProgressBarAsync(() => _command.SubmitChangesAsync(_cancellationToken.Token), true);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message, Resources.SubmitFailed);
            button.Enabled = true;
            return;
        }

        if (result.Posts is not null)
        {
            Posts = result.Posts;
        }

        // A contract-level error wins over item errors; items with a conflict or validation
        // errors are listed by number.
        var failedPosts = Posts
            .Where(p => !string.IsNullOrEmpty(p.HttpError) || p.ValidationErrors.Length > 0)
            .Select(p => $"{p.PostNr}: {string.Join(Environment.NewLine, p.ValidationErrors.Append(p.HttpError).Where(c => !string.IsNullOrEmpty(c)))}")
            .ToList();

        if (result.Error is not null || failedPosts.Count > 0)
        {
            using var memo = new WarningMemo
            {
                Caption = Resources.SubmitFailed,
                Warning = result.Error is not null ? Resources.ProjectUploadFailed : Resources.SubmitFailed,
                Memo = result.Error?.ToString() ?? string.Join(Environment.NewLine, failedPosts)
            };

            memo.Show();
        }
        else
        {
            ShowInfo(Resources.SuccessfullySubmitted);
        }

        // The caller reloads the project on OK, so a submit always ends with OK.
        DialogResult = DialogResult.OK;
        Close();
    }

    private async Task btnViewOriginal_ClickAsync(object sender, EventArgs e)
    {
        if (CurrentPost is not { } post)
        {
            return;
        }

        using var viewer = new JsonViewer
        {
            Caption = $"{Resources.Original} {post.PostNr}",
            // Differential is the measurement type shown first.
            DifferentialChecked = true,
            Owner = ParentForm
        };

        viewer.Json = await WithProgressBarAsync(() => _command.GetOriginalPostAsync(post, [MeasurementType.Differential]));

        // Hooked after the initial check so setting it fetches nothing twice; each change fetches
        // the post again with the checked types, one fetch after the other.
        using var filterChanged = Observable
            .FromEventPattern<FilterChangedArgs>(h => viewer.FilterChanged += h, h => viewer.FilterChanged -= h)
            .SubscribeTask(async c =>
            {
                var types = new List<MeasurementType>();
                if (c.EventArgs.Differential) types.Add(MeasurementType.Differential);
                if (c.EventArgs.CalculatedDifferential) types.Add(MeasurementType.CalculatedDifferential);
                if (c.EventArgs.Total) types.Add(MeasurementType.Total);

                viewer.Json = await viewer.WithProgressBarAsync(() => _command.GetOriginalPostAsync(post, types.ToArray()));
            });

        viewer.Show();
    }

    private async Task btnOpenProject_ClickAsync(object sender, EventArgs e)
    {
        // The link is null when the project is not connected.
        var link = await _command.GetGeminiConnectedProjectLinkAsync();

        if (string.IsNullOrEmpty(link))
        {
            ShowWarning(Resources.ProjectIsNotConnected);
            return;
        }

        OpenLink(link);
    }

    private void bindSrcPosts_CurrentChanged(object? sender, EventArgs e)
    {
        btnViewOriginal.Enabled = CurrentPost is not null;
    }

    private void grdvPosts_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        // Validation errors are a list; each is shown on its own line.
        if (e.Column == colValidationErrors && e.Value is string[] errors)
        {
            e.DisplayText = string.Join(Environment.NewLine, errors);
        }
    }

    private void grdvPosts_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
        // Negative handles are not data rows and have no Post behind them.
        if (e.RowHandle >= 0 && ((GridView)sender).GetRow(e.RowHandle) is Post p
            && (!string.IsNullOrEmpty(p.HttpError) || p.ValidationErrors.Length > 0))
        {
            e.Appearance.ForeColor = System.Drawing.Color.Red;
        }
    }
}
