/*
 * Loads a master project's name, number and subprojects through the command's delegates. When
 * either editor validates, edits to the name or number are saved. The user can add subprojects
 * through a selector dialog or remove the selected one. After every change the view reloads from
 * the command instead of patching its list, so the list shown always mirrors the last fetch.
 */
using System.ComponentModel;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.MasterProject.Properties;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

/// <summary>
/// Shows the master project's name and number, saved when edited, and its subprojects, to which
/// projects can be added and from which one can be removed while at least two stay.
/// </summary>
[Localization("8a2d4e6f-1b3c-4d5e-9f70-a1b2c3d4e5f6")]
public class ProjectInfoView : UserControlWithProgressBar, IProjectInfoView
{
	private IProjectInfoViewCommand _command;
	/// <summary>
	/// The loaded project, edited in place and passed back to the save delegate. It is null before
	/// the first load and stays null when the fetched master project carries none, and then edits
	/// are never saved.
	/// </summary>
	private Project _project;

	public void WithCommand(IProjectInfoViewCommand command)
		=> _command = command;

	public ProjectInfoView(IProjectInfoViewCommand command)
	{
		_command = command;
		InitializeComponent();

		btnAdd.OnAsyncClick(BtnAdd_ClickAsync).DisposeWhen(this);
		btnRemove.OnAsyncClick(BtnRemove_ClickAsync).DisposeWhen(this);
		editProjectName.OnAsyncValidated(Edit_ValidatedAsync).DisposeWhen(this);
		editProjectNumber.OnAsyncValidated(Edit_ValidatedAsync).DisposeWhen(this);
	}

	private List<Project> SubProjects
	{
		get => lstSubProjects.DataSource as List<Project>;
		set => lstSubProjects.DataSource = value;
	}

	protected override Task ViewReadyAsync()
		=> WithProgressBarAsync(LoadDataAsync);

	public override Task ReloadAsync()
		=> WithProgressBarAsync(LoadDataAsync);

	private async Task LoadDataAsync()
	{
		var masterProject = await _command.GetMasterProjectAsync();
		_project = masterProject.Project;
		editProjectName.Text = _project?.Name;
		editProjectNumber.Text = _project?.Number;
		// An empty list stands in for a null one so that the add and remove handlers can read
		// SubProjects without a null check.
		SubProjects = masterProject.SubProjects ?? [];
	}

	/// <summary>
	/// Both editors share this handler, so a change to either one saves name and number together.
	/// </summary>
	private async Task Edit_ValidatedAsync(object sender, EventArgs e)
	{
		// Only a real change of name or number is saved.
		if (_project is null || (_project.Name == editProjectName.Text && _project.Number == editProjectNumber.Text))
			return;

		_project.Name = editProjectName.Text;
		_project.Number = editProjectNumber.Text;
		await _command.SaveProjectAsync(_project);
	}

	private async Task BtnAdd_ClickAsync(object sender, EventArgs e)
	{
		// Ids already in the master project, used both to pre-tick them in the selector and to
		// drop them from the selection result.
		var current = SubProjects.Select(c => c.Id).ToHashSet();

		using var projectSelector = _command.GetProjectsSelectorView();
		projectSelector.SelectProject = project => current.Contains(project.Id);
		if (projectSelector.Show() == DialogResult.OK)
		{
			var added = projectSelector.GetSelectedProjects().Select(c => c.Id).Where(id => !current.Contains(id)).ToArray();
			if (added.Length > 0)
			{
				// The full set goes to the assemble call, not just the new ids. Example: current
				// {A, B} and a selection of A and C gives added [C] and sends [A, B, C].
				await WithProgressBarAsync(() => _command.AssembleMasterProjectAsync([.. current, .. added]));
				await ReloadAsync();
			}
		}
	}

	private async Task BtnRemove_ClickAsync(object sender, EventArgs e)
	{
		if (lstSubProjects.SelectedItem is not Project subProject)
			return;

		// A master project needs at least two subprojects.
		if (SubProjects.Count <= 2)
		{
			ShowWarning(Resources.ShouldIncludeAtLeastTwoSubprojects);
			return;
		}

		// Reloads only when the remove delegate reports success; on false the list stays as shown.
		if (await _command.RemoveSubProjectAsync(subProject.Id))
			await ReloadAsync();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components is not null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		editProjectName = new TextEdit();
		editProjectNumber = new TextEdit();
		lstSubProjects = new ListBoxControl();
		btnAdd = new SimpleButton();
		btnRemove = new SimpleButton();
		SuspendLayout();
		// 
		// editProjectName
		// 
		editProjectName.Dock = DockStyle.Top;
		editProjectName.Name = "editProjectName";
		// 
		// editProjectNumber
		// 
		editProjectNumber.Dock = DockStyle.Top;
		editProjectNumber.Name = "editProjectNumber";
		// 
		// lstSubProjects
		// 
		lstSubProjects.DisplayMember = nameof(Project.NumberAndName);
		lstSubProjects.Dock = DockStyle.Fill;
		lstSubProjects.Name = "lstSubProjects";
		// 
		// btnAdd
		// 
		btnAdd.Dock = DockStyle.Bottom;
		btnAdd.Name = "btnAdd";
		btnAdd.Text = Resources.SelectProjects;
		// 
		// btnRemove
		// 
		btnRemove.Dock = DockStyle.Bottom;
		btnRemove.Name = "btnRemove";
		btnRemove.Text = Resources.Remove;
		// 
		// ProjectInfoView
		// 
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(lstSubProjects);
		Controls.Add(editProjectNumber);
		Controls.Add(editProjectName);
		Controls.Add(btnAdd);
		Controls.Add(btnRemove);
		Name = nameof(ProjectInfoView);
		ResumeLayout(false);
	}

	private IContainer components;
	private TextEdit editProjectName;
	private TextEdit editProjectNumber;
	private ListBoxControl lstSubProjects;
	private SimpleButton btnAdd;
	private SimpleButton btnRemove;
}
