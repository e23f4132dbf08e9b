/*
 * Dialog where the user enters a name and a number and picks sub-projects to build a master
 * project. Picked projects sit in a list bound to the grid. Opening the selector replaces that
 * list, and Delete removes the selected rows. The OK button is enabled again whenever the text or
 * the list changes. On OK the project ids go to the command, and the created project is exposed
 * once the dialog closes.
 */
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.MasterProject.Properties;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

[Localization("fc89e0e5-ee95-4d63-b5f6-24993c7258b5")]
public partial class ProjectLinkerView : MeldeVanDialog, IProjectLinkerView
{
    /// <summary>
    /// This is not readonly, because WithCommand swaps it after construction.
    /// </summary>
    private IProjectLinkerViewCommand _command;

    public ProjectLinkerView(IProjectLinkerViewCommand command)
    {
        _command = command;

        InitializeComponent();

        Caption = Resources.CreateMasterProject;
        FormBorderStyle = FormBorderStyle.Sizable;
        MaximizeBox = false;

        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.Create;
            buttons[DialogResult.OK].OnAsyncClick(CreateAsync).DisposeWhen(this);
        });

        editProjectName.Focus();

        // The button state is first set once the form is shown. Before ViewReadyAsync the list is
        // null, which EnableControls counts as empty.
        Shown += (_, _) => { EnableControls(); };
        // The number box shares the name box's handler, so editing either field re-checks the OK
        // button.
        editProjectNumber.EditValueChanging += editProjectName_EditValueChanging;

        projectsGroup.CustomHeaderButtons[0].Properties.Caption = Resources.SelectProjects;
    }

    public void WithCommand(IProjectLinkerViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Null until CreateAsync finishes, and set only just before the dialog closes with OK.
    /// </summary>
    public Project MasterProject { get; private set; }

    /// <summary>
    /// The getter returns null if the binding source holds anything other than a
    /// List&lt;Project&gt;.
    /// </summary>
    private List<Project> Projects
    {
        get => bindSrcProject.DataSource as List<Project>;
        set => bindSrcProject.DataSource = value;
    }

    protected override Task ViewReadyAsync()
    {
        // Init bind source
        Projects = [];
        return Task.CompletedTask;
    }

    private void projectsGroup_CustomButtonClick(object sender, BaseButtonEventArgs e)
    {
        // The ids already listed let the selector pre-select those projects.
        var projects = Projects.Select(c => c.Id).ToHashSet();

        using var projectSelector = _command.GetProjectsSelectorView();
        projectSelector.SelectProject = project => projects.Contains(project.Id);
        if (projectSelector.Show() == DialogResult.OK)
        {
            // The selection replaces the whole list, so projects the user unselects drop out.
            Projects = projectSelector.GetSelectedProjects();
            grdvProject.RefreshData();
            EnableControls();
        }
    }

    private void editProjectName_EditValueChanging(object sender, ChangingEventArgs e)
    {
        EnableControls();
    }

    private void grdcProject_ProcessGridKey(object sender, KeyEventArgs e)
    {
        // Acts only when a data row is focused (a row handle of zero or more). With MultiSelect
        // on, every selected row is deleted from the bound list.
        if (e is { KeyCode: Keys.Delete, KeyValue: 46 } && grdvProject.FocusedRowHandle >= 0)
        {
            // Remove row from source
            grdvProject.DeleteSelectedRows();

            grdvProject.RefreshData();
            EnableControls();
        }
    }

    private void EnableControls()
    {
        // Example: name "A", number " " gives false, because whitespace does not count. A null or
        // empty project list also gives false.
        Buttons[DialogResult.OK].Enabled = !string.IsNullOrWhiteSpace(editProjectName.Text) &&
                        !string.IsNullOrWhiteSpace(editProjectNumber.Text) && (Projects?.Count > 0);
    }

    private async Task CreateAsync(object sender, EventArgs args)
    {
        // Setting None keeps the OK click from closing the dialog while the creation is still
        // awaited.
        DialogResult = DialogResult.None;
        // The button is disabled so a second click cannot send the request twice during the await.
        Buttons[DialogResult.OK].Enabled = false;
        
        var keys = Projects.Select(c => c.Id).ToArray();

        MasterProject = await WithProgressBarAsync(() =>
            _command.CreateMasterProjectAsync(editProjectName.Text, editProjectNumber.Text, keys), false);

        // OK is set only after the command returns, so the caller sees MasterProject filled in.
        DialogResult = DialogResult.OK;
        Close();
    }
}
