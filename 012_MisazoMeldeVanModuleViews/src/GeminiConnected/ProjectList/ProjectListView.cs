/*
 * Dialog that lists projects in a grid bound to bindSrcProjects, loading them through _command
 * when the view is ready and again whenever the toolbar check item is toggled. The current row
 * decides whether the OK button, relabelled as a create button, is enabled. Pressing it either
 * links the row to its matched MeldeVan project or downloads the project and hands it to a
 * create-project view. Row colour, indicator icon and indicator tooltip are all derived from the
 * same Project flags.
 */
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using Flurl;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;
using System.Drawing;
using Misazo.MeldeVan.Images;
using Misazo.MeldeVan.Module.Properties;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

[Localization("92bdd6e7-c7ae-4223-98a3-cf22b9abb5e7")]
public partial class ProjectListView : MeldeVanDialog, IProjectListView
{
    /// <summary>
    /// Supplies every data load and action; WithCommand replaces it, and later calls use the new
    /// instance.
    /// </summary>
    private IProjectListViewCommand _command;

    public void WithCommand(IProjectListViewCommand command) =>
        _command = command;

    /// <summary>
    /// Write-only; assigning replaces the whole list shown in the grid.
    /// </summary>
    private Project[] Projects
    {
        set => bindSrcProjects.DataSource = value;
    }

    public Project? CurrentProject =>
        bindSrcProjects.Current as Project;

    /// <summary>
    /// The checked state of the toolbar item, passed to GetProjectsAsync as the userProjects
    /// argument.
    /// </summary>
    private bool ShowUserProjects
    {
        get => barCheckItem1.Checked;
        init => barCheckItem1.Checked = value;
    }

    public ProjectListView(IProjectListViewCommand command)
    {
        _command = command;
        InitializeComponent();

        FormBorderStyle = FormBorderStyle.Sizable;
        // Set before the handler below is attached, so it triggers no load; the first load comes
        // from ViewReadyAsync.
        ShowUserProjects = true;
        // Each toggle refetches with the new checked state under a progress bar and replaces the
        // list.
        barCheckItem1.OnAsyncCheckedChanged(async (sender, _) =>
        {
            if (sender is DevExpress.XtraBars.BarCheckItem edit)
            {
                await WithProgressBarAsync(async () =>
                {
                    var projects = await _command.GetProjectsAsync(edit.Checked);
                    Projects = projects;
                });
            }
        });

        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, (buttons) =>
        {
            var btnConnect = (Control)buttons[DialogResult.OK];
            btnConnect.Text = Resources.CreateProjectInMeldeVan;
            btnConnect.Width = 150;
            btnConnect.OnAsyncClick(btnConnect_ClickAsync).DisposeWhen(this);
        });

        Caption = Resources.GeminiProjects;

        grdvProjects.OptionsSelection.EnableAppearanceFocusedRow = true;
        grdvProjects.OptionsSelection.EnableAppearanceHideSelection = true;

        // Each data row's indicator shows the bitmap chosen by GetRowIndicatorIcon.
        grdvProjects.ApplyIconForRowIndicator<Project>(GetRowIndicatorIcon);
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            Projects = await _command.GetProjectsAsync(ShowUserProjects);
        });
    }

    /// <summary>
    /// With no current row, for example an empty list, OK is disabled. This rule does not require a
    /// MeldeVan match, so enabled rows that are not Linkable take the download branch of
    /// btnConnect_ClickAsync.
    /// </summary>
    private void bindSrcProjects_CurrentChanged(object? sender, EventArgs e)
    {
        var project = CurrentProject;
        Buttons[DialogResult.OK].Enabled = project != null && !project.Connected && project.IsUserProject;
    }

    private async Task btnConnect_ClickAsync(object? sender, EventArgs e)
    {
        // Does nothing for connected rows or when there is no current row.
        if (CurrentProject is { Connected: false })
        {
            // The MeldeVanProjectId test repeats part of Linkable so that .Value below is known to
            // be non-null.
            if (CurrentProject.Linkable && CurrentProject.MeldeVanProjectId is not null)
            {
                if (ShowOkCancelWarning(string.Format(Resources.DoYouWantToConnectProjects, CurrentProject.MeldeVanProjectName)))
                {
                    var result = await _command.LinkAsync(CurrentProject.GeminiConnectedProjectId, CurrentProject.MeldeVanProjectId.Value);
                    if (!result.Success)
                    {
                        // Maps the linking error code to a message; any unlisted code shows
                        // "Unknown".
                        var errorMessage = result.ErrorCode switch
                        {
                            ProjectLinkingErrorCode.HasMasterProject => Resources.MeldeVanProjectPartOfMasterCannotLinkToConnected,
                            ProjectLinkingErrorCode.IsMasterProject => Resources.MeldeVanProjectIsMasterCannotLinkToConnected,
                            ProjectLinkingErrorCode.ProjectIsNotEmpty => Resources.ProjectDownloadError,
                            _ => "Unknown"
                        };

                        ShowError(errorMessage, Resources.Alert);
                    }
                }
            }
            else
            {
                // OK stays disabled while the download runs, so repeated clicks cannot start a
                // second download.
                DialogResult = DialogResult.None;

                ((Control)Buttons[DialogResult.OK]).Enabled = false;

                var downloadProjectResult = await WithProgressBarAsync(() => _command.DownloadProjectAsync(CurrentProject.GeminiConnectedProjectId));

                if (!downloadProjectResult.Success)
                {
                    var message = downloadProjectResult.ErrorCode switch
                    {
                        DownloadProjectErrorCode.ProjectIsNotEmpty => Resources.ProjectDownloadError,
                        _ => "Unknown"
                    };

                    // OK is re-enabled after a failure so the user can retry or choose another
                    // row.
                    ShowError(message, Resources.Alert);
                    ((Control)Buttons[DialogResult.OK]).Enabled = true;
                }
                else
                {
                    // This dialog is hidden and the create-project view is shown for the
                    // downloaded project. That view's result becomes this dialog's result, and the
                    // view is disposed afterwards.
                    Hide();
                    using (var view = _command.CreateProject(downloadProjectResult.Project))
                    {
                        view.Owner = ParentForm?.Owner;
                        DialogResult = view.Show();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Greys out rows that are not the user's or are already connected. A RowHandle below 0 is not
    /// a data row and is skipped.
    /// </summary>
    private void grdvProjects_RowCellStyle(object sender, RowCellStyleEventArgs e)
    {
        if (e.RowHandle >= 0)
        {
            var p = (Project)((GridView)sender).GetRow(e.RowHandle);
            if (!p.IsUserProject || p.Connected)
            {
                e.Appearance.ForeColor = Color.Gray;
            }
        }
    }

    /// <summary>
    /// Provides a tooltip only over the grid's row indicator. The object key combines the hit type
    /// and row handle, so each row gets its own tooltip. Connected and non-user rows keep
    /// indicatorCell null and so get no text.
    /// </summary>
    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (!ReferenceEquals(e.SelectedControl, grdcProjects) || grdcProjects.IsDisposed)
        {
            return;
        }

        if (grdcProjects.GetViewAt(e.ControlMousePosition) is GridView view)
        {
            var hitInfo = view.CalcHitInfo(e.ControlMousePosition);

            if (hitInfo is not null && hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                if (view.GetRow(hitInfo.RowHandle) is Project { Linkable: var linkable, Connected: var connected, IsUserProject: var userProject } p)
                {
                    var objectInfo = $"{hitInfo.HitTest.ToString()}{hitInfo.RowHandle.ToString()}";
                    string? indicatorCell = null;

                    if (linkable)
                    {
                        indicatorCell = Resources.LinkProjects;
                    }
                    else if (!connected && userProject)
                    {
                        indicatorCell = Resources.AddNewProjectFromConnected;
                    }

                    e.Info = new ToolTipControlInfo(objectInfo, indicatorCell);
                }
            }
        }
    }

    /// <summary>
    /// Checks run in order, so Connected wins over every other flag. For example, Connected false
    /// and IsUserProject false makes Linkable false, so the lock icon is returned.
    /// </summary>
    private static Bitmap GetRowIndicatorIcon(Project project)
    {
        if (project.Connected)
        {
            return Images.Properties.Resources.apply2_16x16;
        }
        else if (project.Linkable)
        {
            return Images.Properties.Resources.link_16x16;
        }
        else if (!project.IsUserProject)
        {
            return Images.Properties.Resources.lock_16x16;
        }
        else
        {
            return Images.Properties.Resources.download_16x16;
        }
    }
}
