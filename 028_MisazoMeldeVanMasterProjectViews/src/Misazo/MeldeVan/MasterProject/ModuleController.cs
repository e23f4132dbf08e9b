/*
 * Turns four event-aggregator topics into UI actions for master projects: opening a project
 * workspace tab in the main workspace, showing the project linker dialog, and adding budget or
 * project-info tabs to a given workspace. Start, which Autofac calls on IStartable components once
 * the container is built, registers the handlers. Each handler resolves its view through a factory
 * from the injected lifetime scope. The workspace, budget and info handlers first try to activate
 * an existing view, so repeated requests bring an open tab forward instead of adding a duplicate.
 */
using Autofac;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.MasterProject.Views.Budget;
using Misazo.MeldeVan.MasterProject.Views.ProjectInfo;
using Misazo.MeldeVan.MasterProject.Views.ProjectLinker;
using Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;
using Misazo.MeldeVan.Images.Properties;

namespace Misazo.MeldeVan.MasterProject;

public class ModuleController(ILifetimeScope scope, IEventAggregator events) : IStartable
{
	private ILifetimeScope ApplicationContainer { get; } = scope;
	private IEventAggregator EventAggregator { get; } = events;

	/// <summary>
	/// The workspace is resolved by name on every access rather than cached, so each use looks up
	/// the registration again.
	/// </summary>
	private CompositeUI.WinForms.Workspaces.IWorkspace MainWorkspace =>
		ApplicationContainer.ResolveNamed<CompositeUI.WinForms.Workspaces.IWorkspace>("MainWorkspace");

	public void Start()
	{
		EventAggregator.Subscribe<OpenMasterProjectArgs>((OpenMasterProject));
		EventAggregator.Subscribe<ShowProjectLinkerArgs>(ShowProjectLinker);
		EventAggregator.Subscribe<ShowMasterBudgetArgs>(ShowMasterBudget);
		EventAggregator.Subscribe<ShowMasterProjectInfoArgs>(ShowMasterProjectInfo);
	}

	private void OpenMasterProject(OpenMasterProjectArgs args)
	{
		// An existing tab is reused only when its ProjectId matches, so a second master project
		// gets its own workspace.
		if (!MainWorkspace.TryActivate<IProjectWorkspace>(out var projectWorkspace, c => c.ProjectId == args.ProjectId))
		{
			projectWorkspace =
				ApplicationContainer.View<ProjectWorkspaceFactory>(f => f.Invoke(args.ProjectId)) as
					IProjectWorkspace;
			projectWorkspace!.Dock = DockStyle.Fill;

			MainWorkspace.Show(projectWorkspace, info => { info.Text = args.ProjectName; });

			// This is published only when a new workspace was created, not when an existing one
			// was reactivated.
			EventAggregator.Publish(new RefreshStartPageArgs());
		}
	}

	private void ShowProjectLinker(ShowProjectLinkerArgs args)
	{
		// The using declaration disposes the linker view when the handler returns, after its
		// result and selected master project have been read.
		using var projectLinkerView =
			ApplicationContainer.View<ProjectLinkerFactory>(f => f.Invoke()) as IProjectLinkerView;
		var result = projectLinkerView!.Show();
		// On OK the chosen master project is opened through the general OpenProjectArgs topic; any
		// other result does nothing.
		if (result == DialogResult.OK)
			EventAggregator.Publish(new OpenProjectArgs { ProjectId = projectLinkerView.MasterProject.Id });
	}

	private void ShowMasterBudget(ShowMasterBudgetArgs args)
	{
		// TryActivate brings an existing budget view in this workspace forward, so this handler
		// creates at most one budget tab per workspace.
		if (args.Workspace.TryActivate<IBudgetView>(out _)) return;
		var view = ApplicationContainer.View<BudgetFactory>(f => f.Invoke(args.ProjectId));
		view.Dock = DockStyle.Fill;
		args.Workspace.Show<XtraTabSmartPartInfo>(view,
			info =>
			{
				info.Text = Properties.Resources.LinkedBudget;
				info.Image = Resources.project_16x16;
			});
	}

	private void ShowMasterProjectInfo(ShowMasterProjectInfoArgs args)
	{
		// This uses the same reuse check as the budget handler, keyed on IProjectInfoView.
		if (args.Workspace.TryActivate<IProjectInfoView>(out _)) return;
		var view = ApplicationContainer.View<ProjectInfoFactory>(f => f.Invoke(args.ProjectId));
		view.Dock = DockStyle.Fill;
		args.Workspace.Show<XtraTabSmartPartInfo>(view,
			info =>
			{
				info.Text = Properties.Resources.ProjectInfo;
				info.Image = Resources.checkbox_16x16;
			});
	}
}
