/*
 * Declares the contract the budget view calls for project data, rights, post edits and child
 * dialogs, and gives every member a default body. These defaults do no work. Tasks complete at
 * once, and checks return false. Queries return empty collections, zero-length arrays or new empty
 * entities. The Get*View factories build a fresh dialog around a command whose constructor
 * arguments are all null. BudgetView awaits the two Gemini factories, shows the dialog and
 * disposes it, and then calls ReloadProjectAsync when the result was OK.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Import;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.PostSelector.Addition;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Budget = Misazo.MeldeVan.Domain.Entities.Budget;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

[DelegatingContractImplementation]
public interface IBudgetViewCommand : ICommand
{
	/// <summary>
	/// Returns a new, empty Project on each call, so no state is shared between callers of the
	/// default.
	/// </summary>
	Project GetProject() => new Project();

	void AdditionChanged(Addition addition)
	{
	}

	/// <summary>
	/// Completes synchronously, so awaiting it in the view adds no delay.
	/// </summary>
	Task ViewReadyAsync() => Task.CompletedTask;

	IPostnrEditorView GetPostNrEditor()
	{
		// Like the other view factories, this builds a new view and command on every call, with
		// every command dependency passed as null.
		return new PostnrEditorView(new PostnrEditorViewCommand(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
	}

	IPriceRequestView GetPriceRequestView()
	{
		return new PriceRequestView(new PriceRequestViewCommand(null));
	}

	INotesView GetNotesView()
	{
		return new NotesView(new NotesViewCommand(null, null, null));
	}

	IProjectResourcesView GetProjectResourcesView()
	{
		return new ProjectResourcesView(new ProjectResourcesViewCommand(null, null, null));
	}

	ICostGroupView GetCostGroupView()
	{
		return new CostGroupView(new CostGroupViewCommand(null, null, null, null, null));
	}

	IRevisionView GetRevisionView()
	{
		// The revision, auto-search, levels and calculations dialogs also take a LayoutManager on
		// the file name "layout.txt" with a NoOpJsonSerializer. Each call creates its own manager.
		return new RevisionView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new RevisionViewCommand(null, null, null, null, null, null, null, null, null));
	}

	ICheckBudgetView GetCheckBudgetView()
	{
		return new CheckBudgetView(new CheckBudgetViewCommand(null, null, null, null));
	}

	IResourceCoverView GetResourceCoverView() => new ResourceCoverView(new ResourceCoverViewCommand(null, null));

	IAdditionPostSelectorView GetPostSelectorView() => new AdditionPostSelectorView(new AdditionPostSelectorViewCommand(null, null, null));

	IExpAutoSearchView GetExpAutoSearchView(Budget budget)
	{
		return new ExpAutoSearchView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new ExpAutoSearchViewCommand(null, null, null, null, null, null, null, null));
	}

	IWorkCodeView GetWorkCodeView() => new WorkCodeView(new WorkCodeViewCommand(null, null, null, null, null, null, null, null, null, null, null, null, null, null));

	IPostnrLevelsView GetPostNrLevelsView()
	{
		return new PostnrLevelsView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new PostnrLevelsViewCommand(null, null, null, null, null));
	}

	ICalculationsView GetCalculationsView()
	{
		return new CalculationsView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new CalculationsViewCommand(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
	}

	IDescriptionsView GetDescriptionsView()
	{
		return new DescriptionsView(new DescriptionsViewCommand(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
	}

	Task<ISyncChangesView> GetGeminiSyncChangesViewAsync()
	{
		// Task.FromResult gives an already completed task. BudgetView disposes the returned view
		// after Show, so each call must yield an instance the caller may own and dispose.
		return Task.FromResult<ISyncChangesView>(new SyncChangesView(new SyncChangesViewCommand(null, null, null, null, null, null, null, null)));
	}

	Task<IProjectConnectorView> GetGeminiConnectorViewAsync()
	{
		// Same pattern as the sync view. A null result here would make BudgetView skip the dialog
		// and the reload.
		return Task.FromResult<IProjectConnectorView>(new ProjectConnectorView(new ProjectConnectorViewCommand(null, null, null, null, null, null, null, null, null, null)));
	}

	Task ReloadBudgetsAndDescriptionsAsync() => Task.CompletedTask;

	/// <summary>
	/// The new Budget is not tied to the given chapter or post type.
	/// </summary>
	Task<Budget> AddNewPostAsync(PostnrChapter chapter, ChapterPostType postType) => Task.FromResult(new Budget());

	Task AddNewProcessPostsAsync(PostnrChapter chapter, ChapterPostType postType, Guid[] workCodeIds) => Task.CompletedTask;

	Task AddNewAmaPostsAsync(Guid[] workCodeIds) => Task.CompletedTask;

	Task ChangePostOrderAsync(Budget origin, Budget neighbor) => Task.CompletedTask;

	/// <summary>
	/// Both rights checks deny by default, so any right queried through an implementation that
	/// keeps these bodies is refused.
	/// </summary>
	bool HasWriteRight(Right right) => false;

	bool HasReadRight(Right right) => false;

	Task SaveBudgetAsync(Budget budget, bool recalculate) => Task.CompletedTask;

	Task CopyPostsAsync(List<Budget> budgets) => Task.CompletedTask;

	/// <summary>
	/// A false result tells the caller nothing was pasted, whatever the toAddition flag says.
	/// </summary>
	Task<bool> PastePostsAsync(bool toAddition = false) => Task.FromResult(result: false);

	Budget GetNewBudget() => new Budget();

	/// <summary>
	/// False tells the caller nothing was deleted, so the given list should be left as it is.
	/// </summary>
	Task<bool> DeleteBudgetsAsync(List<Budget> budgets) => Task.FromResult(result: false);

	Task EnsureSequenceLevelExistsAsync(bool seqNr2) => Task.CompletedTask;

	Task SequenceNrChangedAsync(Budget budget) => Task.CompletedTask;

	Task ChangeRoundingAsync(Guid[] budgetIds, RoundingAppliedTo appliedTo, decimal precision) => Task.CompletedTask;

	Task ChangeBudgetMarkupPercentAsync(Guid[] budgetIds, decimal markup, CoverType type) => Task.CompletedTask;

	/// <returns>True if the calculation was saved; otherwise, false.</returns>
	Task<bool> ChangeCalculationMarkupPercentAsync(Guid[] budgetIds) => Task.FromResult<bool>(result: false);

	Task AdjustPriceAsync(Guid[] budgetIds, decimal totalPrice) => Task.CompletedTask;

	Task LockCostAsync(bool locked) => Task.CompletedTask;

	Task SaveProjectAsync() => Task.CompletedTask;

	Task SetFixedPricesAsync() => Task.CompletedTask;

	void Print()
	{
	}

	/// <summary>
	/// Both sequence checks report no match or repeat by default.
	/// </summary>
	bool HasSequenceNr(string seqNr, PostnrType type, Budget budget)
	{
		return false;
	}

	bool IsSequenceNr1Repeated(Budget budget)
	{
		return false;
	}

	void ExportBudgetsToXml()
	{
	}

	Task ApplyExpToPostAsync(List<ExperienceCalculation> calculations, bool byProject) => Task.CompletedTask;

	Task CostGroupSelectedAsync(Guid costGroupId) => Task.CompletedTask;

	void FireReloadResBank()
	{
	}

	void FireRefreshMetadata()
	{
	}

	void FireShowResourceBank(DockManagerTabbedWorkspace workspace)
	{
	}

	List<Budget> GetClipboardBudgets() => new List<Budget>();

	void ImportFromXml(Action callback)
	{
	}

	IImportView GetImportView() => new ImportView(new ImportViewCommand(null, null, null, null, null));

	IAmaImportView GetAmaImportView() => new AmaImportView(new AmaImportViewCommand(null, null, null, null, null));

	/// <summary>
	/// Returns a new WindowWorkspace on each call rather than a shared one.
	/// </summary>
	IWorkspace GetWorkspace() => new WindowWorkspace();

	/// <returns>A list of accessible budgets containing any of the given resource.</returns>
	Task<Guid[]> GetResourceBudgetsAsync(Guid[] resourceIds) => Task.FromResult(Array.Empty<Guid>());

	/// <summary>
	/// The default map is empty, so every lookup in it by Guid fails.
	/// </summary>
	Task<Dictionary<Guid, decimal>> GetCalculatedPricesAsync() => Task.FromResult(new Dictionary<Guid, decimal>());

	Task JustSaveBudgetsAsync(List<Budget> budgets) => Task.CompletedTask;

	/// <summary>
	/// BudgetView calls this after an OK from either Gemini dialog. The default completes at once
	/// and reloads nothing.
	/// </summary>
	Task ReloadProjectAsync() => Task.CompletedTask;

	Task<bool> HasNsLicenseAsync() => Task.FromResult<bool>(result: false);

	Task DeleteBudgetDescriptionAsync(Guid budgetId) => Task.CompletedTask;

	void ShowHelp(HelpChapters chapter)
	{
	}

	Task<string> GetWorkCodeUnitAsync(string workCode) => Task.FromResult(string.Empty);

	/// <summary>
	/// The comparer is built over an empty list of PostNrSchema.
	/// </summary>
	BudgetComparer GetBudgetComparer() => new BudgetComparer(new List<PostNrSchema>());

	/// <returns>True if the project contains posts from a toolbox; otherwise, false.</returns>
	Task<bool> HasConnectedPostsAsync() => Task.FromResult(result: false);

	Task RecalculateBudgetAsync(Budget budget) => Task.CompletedTask;

	Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

	Task TryRestoreBudgetSourceWorkCodeAsync(Budget budget) => Task.CompletedTask;

	Task<IWorkbookEx> ExportAmaAsync()
	{
		// The cast makes Task.FromResult produce Task<IWorkbookEx>. Task<WorkbookEx> would not
		// convert, because Task<T> is not covariant.
		return Task.FromResult((IWorkbookEx)new WorkbookEx());
	}

	/// <summary>
	/// A new, empty chapter tree is returned on each call.
	/// </summary>
	Task<PostnrChapterTree> GetChapterTreeAsync() => Task.FromResult(new PostnrChapterTree());

	/// <summary>
	/// Resolves the connected project.
	/// </summary>
	/// <returns>The connected project metadata; otherwise, null.</returns>
	Task<Application.Common.Models.ConnectedProject?> ResolveConnectedProjectAsync()
		=> Task.FromResult<Application.Common.Models.ConnectedProject?>(default(Application.Common.Models.ConnectedProject?));

	/// <summary>
	/// The default reports no connection: a null Guid, NoConnection and ProjectNotConnected as the
	/// statuses, and null as the last argument.
	/// </summary>
	Task<Application.GeminiConnected.Query.GeminiConnectedContractInfo> GetConnectedContractStatusAsync()
		=> Task.FromResult(new Application.GeminiConnected.Query.GeminiConnectedContractInfo(
			default(Guid?), GeminiConnectedProjectStatus.NoConnection, GeminiConnectedContractStatus.ProjectNotConnected, null));
}
