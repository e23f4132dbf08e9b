/*
 * A user control that hosts a DevExpress tab workspace for one project, with close buttons in tab
 * headers. When the view becomes ready it asks its command for the project board view and shows it
 * as a tab. The command is supplied at construction and can be replaced through WithCommand, which
 * is how the presenter installs its delegates. Closing a tab closes the matching smart part, and
 * activating the board tab turns its close button on.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.MasterProject.Views.ProjectBoard;
using Resources = Misazo.MeldeVan.MasterProject.Properties.Resources;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

[Localization("360e9ed9-7445-43cf-8393-b0a35cc02765")]
public class ProjectWorkspaceView : UserControlEx, IProjectWorkspaceView
{
	private readonly XtraTabWorkspace _tabWorkspace;
	private IProjectWorkspaceViewCommand _command;
	private IContainer components = null;

	public void WithCommand(IProjectWorkspaceViewCommand command)
	{
		_command = command;
	}

	public IWorkspace Workspace => _tabWorkspace;
	public Guid ProjectId { get; private set; }

	/// <summary>
	/// This is null when no project board smart part is currently in the tab workspace.
	/// </summary>
	public IProjectBoardView ProjectBoard =>
		_tabWorkspace.SmartParts.OfType<IProjectBoardView>().FirstOrDefault();

	public ProjectWorkspaceView(IProjectWorkspaceViewCommand command)
	{
		_command = command;
		InitializeComponent();

		// The tab workspace is built in code rather than by InitializeComponent, and it is added
		// to Controls after its event handlers are attached.
		_tabWorkspace = new XtraTabWorkspace
		{
			Dock = DockStyle.Fill,
			MultiLine = DefaultBoolean.True,
			ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPageHeaders
		};
		_tabWorkspace.CloseButtonClick += _tabWorkSpace_CloseButtonClick;
		_tabWorkspace.SmartPartActivated += _tabWorkspace_SmartPartActivated;
		Controls.Add(_tabWorkspace);
	}

	protected override Task ViewReadyAsync()
	{
		var view = _command.GetProjectBoardView();
		view.Dock = DockStyle.Fill;
		_tabWorkspace.Show(view, info =>
		{
			info.Text = Resources.ProjectBoard;
			info.Image = Images.Properties.Resources.window_16x16;
		});

		return Task.CompletedTask;
	}


	/// <summary>
	/// Closes the tab whose close button was clicked, falling back to the active tab when the
	/// click does not carry its page.
	/// </summary>
	private void _tabWorkSpace_CloseButtonClick(object sender, EventArgs e)
	{
		var page = (e as ClosePageButtonEventArgs)?.Page as XtraTabPage;
		// The smart part is the control whose Parent is the clicked page. If the event carries no
		// page or no control matches, smartPart stays null and the active smart part is closed
		// instead.
		var smartPart = page == null
			? null
			: _tabWorkspace.SmartParts.OfType<Control>().FirstOrDefault(c => c.Parent == page);
		_tabWorkspace.Close(smartPart ?? _tabWorkspace.ActiveSmartPart);
	}

	private void _tabWorkspace_SmartPartActivated(object sender, WorkspaceEventArgs e)
	{
		if (e.SmartPart is IProjectBoardView)
			_tabWorkspace.SelectedTabPage.ShowCloseButton = DefaultBoolean.True;
	}

	public void SetProjectId(Guid projectId)
	{
		ProjectId = projectId;
	}

	#region Component Designer generated code

	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		var resources = new LocalizedComponentResourceManager(typeof(ProjectWorkspaceView));
		SuspendLayout();
		resources.ApplyResources(this, "$this");
		AutoScaleMode = AutoScaleMode.Font;
		Name = nameof(ProjectWorkspaceView);
		ResumeLayout(false);
	}

	#endregion
}
