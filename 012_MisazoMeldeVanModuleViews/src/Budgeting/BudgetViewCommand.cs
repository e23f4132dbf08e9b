/*
 * Implements IBudgetViewCommand by routing every member to a delegate fixed once in the
 * constructor. That delegate is either one the caller passed in or a method group on an instance
 * of the empty nested class, which can only run the interface's own default bodies. All
 * constructor parameters are optional, so a caller can replace any subset of behaviours by naming
 * just those arguments and leave the rest on the defaults. Each public member invokes its readonly
 * field and hands back the result, Task or plain value, without awaiting, wrapping or catching
 * anything. The fields are the only state, and members can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;
using Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;
using Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;
using Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;
using Misazo.MeldeVan.Module.Views.Budgeting.Import;
using Misazo.MeldeVan.Module.Views.Budgeting.Notes;
using Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest;
using Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;
using Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;
using Misazo.MeldeVan.Module.Views.Budgeting.Revision;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.PostSelector.Addition;
using Misazo.MeldeVan.Module.Views.Budgeting.Calculations;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

public class BudgetViewCommand : IBudgetViewCommand
{
  /// <summary>
  /// An empty class can implement the interface only because the interface gives each member a
  /// default body. Creating an instance is how this type reaches those bodies, since default
  /// interface members can't be called without an implementing object.
  /// </summary>
  private class DefaultImplementation : IBudgetViewCommand;

  /// <summary>
  /// Typed as the interface rather than as DefaultImplementation because default interface members
  /// are reachable only through an interface-typed reference. The field initializer runs before the
  /// constructor body, so this is already non-null when the ?? fallbacks read its method groups.
  /// </summary>
  private readonly IBudgetViewCommand _impl = new DefaultImplementation();

  /// <summary>
  /// Each delegate field backs the public member of matching name and mirrors that member's
  /// parameters and return type. Being readonly, it is set once in the constructor and can't be
  /// swapped later, and after construction none of them is null.
  /// </summary>
  private readonly Func<Project> _getProject;
  private readonly Action<Addition> _additionChanged;
  private readonly Func<Task> _viewReadyAsync;
  private readonly Func<IPostnrEditorView> _getPostNrEditor;
  private readonly Func<IPriceRequestView> _getPriceRequestView;
  private readonly Func<INotesView> _getNotesView;
  private readonly Func<IProjectResourcesView> _getProjectResourcesView;
  private readonly Func<ICostGroupView> _getCostGroupView;
  private readonly Func<IRevisionView> _getRevisionView;
  private readonly Func<ICheckBudgetView> _getCheckBudgetView;
  private readonly Func<IResourceCoverView> _getResourceCoverView;
  private readonly Func<IAdditionPostSelectorView> _getPostSelectorView;
  private readonly Func<Budget, IExpAutoSearchView> _getExpAutoSearchView;
  private readonly Func<IWorkCodeView> _getWorkCodeView;
  private readonly Func<IPostnrLevelsView> _getPostNrLevelsView;
  private readonly Func<ICalculationsView> _getCalculationsView;
  private readonly Func<IDescriptionsView> _getDescriptionsView;
  /// <summary>
  /// The Gemini views arrive through a Task, so a caller must await the result before using the
  /// view, unlike the synchronous view getters above.
  /// </summary>
  private readonly Func<Task<ISyncChangesView>> _getGeminiSyncChangesViewAsync;
  private readonly Func<Task<IProjectConnectorView>> _getGeminiConnectorViewAsync;
  private readonly Func<Task> _reloadBudgetsAndDescriptionsAsync;
  /// <summary>
  /// Completes with the created Budget, whereas the process and AMA variants below complete with no
  /// result.
  /// </summary>
  private readonly Func<PostnrChapter, ChapterPostType, Task<Budget>> _addNewPostAsync;
  private readonly Func<PostnrChapter, ChapterPostType, Guid[], Task> _addNewProcessPostsAsync;
  private readonly Func<Guid[], Task> _addNewAmaPostsAsync;
  /// <summary>
  /// Takes two arguments of the same type, so the compiler can't catch a replacement whose
  /// parameters expect neighbour first and origin second; the wrapper always passes origin, then
  /// neighbor.
  /// </summary>
  private readonly Func<Budget, Budget, Task> _changePostOrderAsync;
  /// <summary>
  /// The write and read checks share the type Func&lt;Right, bool&gt;, so either delegate fits
  /// either slot. The constructor's parameter names are the only thing that keeps them apart.
  /// </summary>
  private readonly Func<Right, bool> _hasWriteRight;
  private readonly Func<Right, bool> _hasReadRight;
  private readonly Func<Budget, bool, Task> _saveBudgetAsync;
  private readonly Func<List<Budget>, Task> _copyPostsAsync;
  private readonly Func<bool, Task<bool>> _pastePostsAsync;
  private readonly Func<Budget> _getNewBudget;
  private readonly Func<List<Budget>, Task<bool>> _deleteBudgetsAsync;
  private readonly Func<bool, Task> _ensureSequenceLevelExistsAsync;
  private readonly Func<Budget, Task> _sequenceNrChangedAsync;
  private readonly Func<Guid[], RoundingAppliedTo, decimal, Task> _changeRoundingAsync;
  private readonly Func<Guid[], decimal, CoverType, Task> _changeBudgetMarkupPercentAsync;
  private readonly Func<Guid[], Task<bool>> _changeCalculationMarkupPercentAsync;
  private readonly Func<Guid[], decimal, Task> _adjustPriceAsync;
  private readonly Func<bool, Task> _lockCostAsync;
  private readonly Func<Task> _saveProjectAsync;
  private readonly Func<Task> _setFixedPricesAsync;
  private readonly Action _print;
  private readonly Func<string, PostnrType, Budget, bool> _hasSequenceNr;
  private readonly Func<Budget, bool> _isSequenceNr1Repeated;
  private readonly Action _exportBudgetsToXml;
  private readonly Func<List<ExperienceCalculation>, bool, Task> _applyExpToPostAsync;
  private readonly Func<Guid, Task> _costGroupSelectedAsync;
  private readonly Action _fireReloadResBank;
  private readonly Action _fireRefreshMetadata;
  private readonly Action<DockManagerTabbedWorkspace> _fireShowResourceBank;
  private readonly Func<List<Budget>> _getClipboardBudgets;
  private readonly Action<Action> _importFromXml;
  private readonly Func<IImportView> _getImportView;
  private readonly Func<IAmaImportView> _getAmaImportView;
  private readonly Func<IWorkspace> _getWorkspace;
  private readonly Func<Guid[], Task<Guid[]>> _getResourceBudgetsAsync;
  private readonly Func<Task<Dictionary<Guid, decimal>>> _getCalculatedPricesAsync;
  private readonly Func<List<Budget>, Task> _justSaveBudgetsAsync;
  private readonly Func<Task> _reloadProjectAsync;
  private readonly Func<Task<bool>> _hasNsLicenseAsync;
  private readonly Func<Guid, Task> _deleteBudgetDescriptionAsync;
  private readonly Action<HelpChapters> _showHelp;
  private readonly Func<string, Task<string>> _getWorkCodeUnitAsync;
  private readonly Func<BudgetComparer> _getBudgetComparer;
  private readonly Func<Task<bool>> _hasConnectedPostsAsync;
  private readonly Func<Budget, Task> _recalculateBudgetAsync;
  private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
  private readonly Func<Budget, Task> _tryRestoreBudgetSourceWorkCodeAsync;
  private readonly Func<Task<IWorkbookEx>> _exportAmaAsync;
  private readonly Func<Task<PostnrChapterTree>> _getChapterTreeAsync;
  /// <summary>
  /// The nullable result type lets the resolved project be absent, so callers check the awaited
  /// value before using it.
  /// </summary>
  private readonly Func<Task<ConnectedProject?>> _resolveConnectedProjectAsync;
  private readonly Func<Task<GeminiConnectedContractInfo>> _getConnectedContractStatusAsync;

  /// <summary>
  /// Every parameter defaults to null, and null selects the interface default, so passing null
  /// explicitly behaves exactly like omitting the argument. For example, new
  /// BudgetViewCommand(getProject: () =&gt; p) makes GetProject return p, while every other member
  /// runs its default body. Several neighbouring parameters share a delegate type, so naming
  /// arguments keeps a behaviour from landing in the wrong slot.
  /// </summary>
  public BudgetViewCommand(
    Func<Project> getProject = null,
    Action<Addition> additionChanged = null,
    Func<Task> viewReadyAsync = null,
    Func<IPostnrEditorView> getPostNrEditor = null,
    Func<IPriceRequestView> getPriceRequestView = null,
    Func<INotesView> getNotesView = null,
    Func<IProjectResourcesView> getProjectResourcesView = null,
    Func<ICostGroupView> getCostGroupView = null,
    Func<IRevisionView> getRevisionView = null,
    Func<ICheckBudgetView> getCheckBudgetView = null,
    Func<IResourceCoverView> getResourceCoverView = null,
    Func<IAdditionPostSelectorView> getPostSelectorView = null,
    Func<Budget,IExpAutoSearchView> getExpAutoSearchView = null,
    Func<IWorkCodeView> getWorkCodeView = null,
    Func<IPostnrLevelsView> getPostNrLevelsView = null,
    Func<ICalculationsView> getCalculationsView = null,
    Func<IDescriptionsView> getDescriptionsView = null,
    Func<Task<ISyncChangesView>> getGeminiSyncChangesViewAsync = null,
    Func<Task<IProjectConnectorView>> getGeminiConnectorViewAsync = null,
    Func<Task> reloadBudgetsAndDescriptionsAsync = null,
    Func<PostnrChapter, ChapterPostType, Task<Budget>> addNewPostAsync = null,
    Func<PostnrChapter, ChapterPostType, Guid[], Task> addNewProcessPostsAsync = null,
    Func<Guid[], Task> addNewAmaPostsAsync = null,
    Func<Budget, Budget, Task> changePostOrderAsync = null,
    Func<Right, bool> hasWriteRight = null,
    Func<Right, bool> hasReadRight = null,
    Func<Budget, bool, Task> saveBudgetAsync = null,
    Func<List<Budget>, Task> copyPostsAsync = null,
    Func<bool, Task<bool>> pastePostsAsync = null,
    Func<Budget> getNewBudget = null,
    Func<List<Budget>, Task<bool>> deleteBudgetsAsync = null,
    Func<bool, Task> ensureSequenceLevelExistsAsync = null,
    Func<Budget,Task> sequenceNrChangedAsync = null,
    Func<Guid[], RoundingAppliedTo, decimal, Task> changeRoundingAsync = null,
    Func<Guid[], decimal, CoverType, Task> changeBudgetMarkupPercentAsync = null,
    Func<Guid[], Task<bool>> changeCalculationMarkupPercentAsync = null,
    Func<Guid[], decimal, Task> adjustPriceAsync = null,
    Func<bool, Task> lockCostAsync = null,
    Func<Task> saveProjectAsync = null,
    Func<Task> setFixedPricesAsync = null,
    Action print = null,
    Func<string, PostnrType, Budget, bool> hasSequenceNr = null,
    Func<Budget,bool> isSequenceNr1Repeated = null,
    Action exportBudgetsToXml = null,
    Func<List<ExperienceCalculation>, bool, Task> applyExpToPostAsync = null,
    Func<Guid, Task> costGroupSelectedAsync = null,
    Action fireReloadResBank = null,
    Action fireRefreshMetadata = null,
    Action<DockManagerTabbedWorkspace> fireShowResourceBank = null,
    Func<List<Budget>> getClipboardBudgets = null,
    Action<Action> importFromXml = null,
    Func<IImportView> getImportView = null,
    Func<IAmaImportView> getAmaImportView = null,
    Func<IWorkspace> getWorkspace = null,
    Func<Guid[], Task<Guid[]>> getResourceBudgetsAsync = null,
    Func<Task<Dictionary<Guid, decimal>>> getCalculatedPricesAsync = null,
    Func<List<Budget>, Task> justSaveBudgetsAsync = null,
    Func<Task> reloadProjectAsync = null,
    Func<Task<bool>> hasNsLicenseAsync = null,
    Func<Guid, Task> deleteBudgetDescriptionAsync = null,
    Action<HelpChapters> showHelp = null,
    Func<string, Task<string>> getWorkCodeUnitAsync = null,
    Func<BudgetComparer> getBudgetComparer = null,
    Func<Task<bool>> hasConnectedPostsAsync = null,
    Func<Budget, Task> recalculateBudgetAsync = null,
    Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
    Func<Budget, Task> tryRestoreBudgetSourceWorkCodeAsync = null,
    Func<Task<IWorkbookEx>> exportAmaAsync = null,
    Func<Task<PostnrChapterTree>> getChapterTreeAsync = null,
    Func<Task<ConnectedProject?>> resolveConnectedProjectAsync = null,
    Func<Task<GeminiConnectedContractInfo>> getConnectedContractStatusAsync = null)
  {
    // A method group such as _impl.GetProject becomes a delegate bound to the _impl instance at
    // this moment. Every fallback in this block therefore targets the same default object, and no
    // later change can redirect it.
    _getProject = getProject ?? _impl.GetProject;
    _additionChanged = additionChanged ?? _impl.AdditionChanged;
    _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
    _getPostNrEditor = getPostNrEditor ?? _impl.GetPostNrEditor;
    _getPriceRequestView = getPriceRequestView ?? _impl.GetPriceRequestView;
    _getNotesView = getNotesView ?? _impl.GetNotesView;
    _getProjectResourcesView = getProjectResourcesView ?? _impl.GetProjectResourcesView;
    _getCostGroupView = getCostGroupView ?? _impl.GetCostGroupView;
    _getRevisionView = getRevisionView ?? _impl.GetRevisionView;
    _getCheckBudgetView = getCheckBudgetView ?? _impl.GetCheckBudgetView;
    _getResourceCoverView = getResourceCoverView ?? _impl.GetResourceCoverView;
    _getPostSelectorView = getPostSelectorView ?? _impl.GetPostSelectorView;
    _getExpAutoSearchView = getExpAutoSearchView ?? _impl.GetExpAutoSearchView;
    _getWorkCodeView = getWorkCodeView ?? _impl.GetWorkCodeView;
    _getPostNrLevelsView = getPostNrLevelsView ?? _impl.GetPostNrLevelsView;
    _getCalculationsView = getCalculationsView ?? _impl.GetCalculationsView;
    _getDescriptionsView = getDescriptionsView ?? _impl.GetDescriptionsView;
    _getGeminiSyncChangesViewAsync = getGeminiSyncChangesViewAsync ?? _impl.GetGeminiSyncChangesViewAsync;
    _getGeminiConnectorViewAsync = getGeminiConnectorViewAsync ?? _impl.GetGeminiConnectorViewAsync;
    _reloadBudgetsAndDescriptionsAsync = reloadBudgetsAndDescriptionsAsync ?? _impl.ReloadBudgetsAndDescriptionsAsync;
    _addNewPostAsync = addNewPostAsync ?? _impl.AddNewPostAsync;
    _addNewProcessPostsAsync = addNewProcessPostsAsync ?? _impl.AddNewProcessPostsAsync;
    _addNewAmaPostsAsync = addNewAmaPostsAsync ?? _impl.AddNewAmaPostsAsync;
    _changePostOrderAsync = changePostOrderAsync ?? _impl.ChangePostOrderAsync;
    _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
    _hasReadRight = hasReadRight ?? _impl.HasReadRight;
    _saveBudgetAsync = saveBudgetAsync ?? _impl.SaveBudgetAsync;
    _copyPostsAsync = copyPostsAsync ?? _impl.CopyPostsAsync;
    _pastePostsAsync = pastePostsAsync ?? _impl.PastePostsAsync;
    _getNewBudget = getNewBudget ?? _impl.GetNewBudget;
    _deleteBudgetsAsync = deleteBudgetsAsync ?? _impl.DeleteBudgetsAsync;
    _ensureSequenceLevelExistsAsync = ensureSequenceLevelExistsAsync ?? _impl.EnsureSequenceLevelExistsAsync;
    _sequenceNrChangedAsync = sequenceNrChangedAsync ?? _impl.SequenceNrChangedAsync;
    _changeRoundingAsync = changeRoundingAsync ?? _impl.ChangeRoundingAsync;
    _changeBudgetMarkupPercentAsync = changeBudgetMarkupPercentAsync ?? _impl.ChangeBudgetMarkupPercentAsync;
    _changeCalculationMarkupPercentAsync = changeCalculationMarkupPercentAsync ?? _impl.ChangeCalculationMarkupPercentAsync;
    _adjustPriceAsync = adjustPriceAsync ?? _impl.AdjustPriceAsync;
    _lockCostAsync = lockCostAsync ?? _impl.LockCostAsync;
    _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
    _setFixedPricesAsync = setFixedPricesAsync ?? _impl.SetFixedPricesAsync;
    _print = print ?? _impl.Print;
    _hasSequenceNr = hasSequenceNr ?? _impl.HasSequenceNr;
    _isSequenceNr1Repeated = isSequenceNr1Repeated ?? _impl.IsSequenceNr1Repeated;
    _exportBudgetsToXml = exportBudgetsToXml ?? _impl.ExportBudgetsToXml;
    _applyExpToPostAsync = applyExpToPostAsync ?? _impl.ApplyExpToPostAsync;
    _costGroupSelectedAsync = costGroupSelectedAsync ?? _impl.CostGroupSelectedAsync;
    _fireReloadResBank = fireReloadResBank ?? _impl.FireReloadResBank;
    _fireRefreshMetadata = fireRefreshMetadata ?? _impl.FireRefreshMetadata;
    _fireShowResourceBank = fireShowResourceBank ?? _impl.FireShowResourceBank;
    _getClipboardBudgets = getClipboardBudgets ?? _impl.GetClipboardBudgets;
    _importFromXml = importFromXml ?? _impl.ImportFromXml;
    _getImportView = getImportView ?? _impl.GetImportView;
    _getAmaImportView = getAmaImportView ?? _impl.GetAmaImportView;
    _getWorkspace = getWorkspace ?? _impl.GetWorkspace;
    _getResourceBudgetsAsync = getResourceBudgetsAsync ?? _impl.GetResourceBudgetsAsync;
    _getCalculatedPricesAsync = getCalculatedPricesAsync ?? _impl.GetCalculatedPricesAsync;
    _justSaveBudgetsAsync = justSaveBudgetsAsync ?? _impl.JustSaveBudgetsAsync;
    _reloadProjectAsync = reloadProjectAsync ?? _impl.ReloadProjectAsync;
    _hasNsLicenseAsync = hasNsLicenseAsync ?? _impl.HasNsLicenseAsync;
    _deleteBudgetDescriptionAsync = deleteBudgetDescriptionAsync ?? _impl.DeleteBudgetDescriptionAsync;
    _showHelp = showHelp ?? _impl.ShowHelp;
    _getWorkCodeUnitAsync = getWorkCodeUnitAsync ?? _impl.GetWorkCodeUnitAsync;
    _getBudgetComparer = getBudgetComparer ?? _impl.GetBudgetComparer;
    _hasConnectedPostsAsync = hasConnectedPostsAsync ?? _impl.HasConnectedPostsAsync;
    _recalculateBudgetAsync = recalculateBudgetAsync ?? _impl.RecalculateBudgetAsync;
    _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
    _tryRestoreBudgetSourceWorkCodeAsync = tryRestoreBudgetSourceWorkCodeAsync ?? _impl.TryRestoreBudgetSourceWorkCodeAsync;
    _exportAmaAsync = exportAmaAsync ?? _impl.ExportAmaAsync;
    _getChapterTreeAsync = getChapterTreeAsync ?? _impl.GetChapterTreeAsync;
    _resolveConnectedProjectAsync = resolveConnectedProjectAsync ?? _impl.ResolveConnectedProjectAsync;
    _getConnectedContractStatusAsync = getConnectedContractStatusAsync ?? _impl.GetConnectedContractStatusAsync;
  }

  /// <summary>
  /// Invokes the delegate on every call, so the result is whatever the delegate yields now, not a
  /// project captured when this object was built.
  /// </summary>
  public Project GetProject()
  {
    return _getProject();
  }

  /// <summary>
  /// The addition is handed on unchanged, and any effect of the notification comes from the
  /// delegate alone.
  /// </summary>
  public void AdditionChanged(Addition addition)
  {
    _additionChanged(addition);
  }

  /// <summary>
  /// Returns the delegate's Task directly instead of awaiting it. An exception thrown before that
  /// Task exists surfaces from this call itself, while a failure inside the Task surfaces when the
  /// caller awaits it.
  /// </summary>
  public Task ViewReadyAsync()
  {
    return _viewReadyAsync();
  }

  /// <summary>
  /// Each view getter calls its factory on every request. Whether a fresh view or a shared one
  /// comes back depends only on the supplied delegate.
  /// </summary>
  public IPostnrEditorView GetPostNrEditor()
  {
    return _getPostNrEditor();
  }

  public IPriceRequestView GetPriceRequestView()
  {
    return _getPriceRequestView();
  }

  public INotesView GetNotesView()
  {
    return _getNotesView();
  }

  /// <summary>
  /// The expression-bodied getters below work exactly like the block-bodied ones above; the two
  /// styles differ only in syntax.
  /// </summary>
  public IProjectResourcesView GetProjectResourcesView() => _getProjectResourcesView();

  public ICostGroupView GetCostGroupView() => _getCostGroupView();

  public IRevisionView GetRevisionView() => _getRevisionView();

  public ICheckBudgetView GetCheckBudgetView() => _getCheckBudgetView();

  public IResourceCoverView GetResourceCoverView() => _getResourceCoverView();

  public IAdditionPostSelectorView GetPostSelectorView() => _getPostSelectorView();

  /// <summary>
  /// The budget is the only input to the factory, so the view it returns is built for that specific
  /// budget.
  /// </summary>
  public IExpAutoSearchView GetExpAutoSearchView(Budget budget) => _getExpAutoSearchView(budget);

  public IWorkCodeView GetWorkCodeView() => _getWorkCodeView();
  
  public IPostnrLevelsView GetPostNrLevelsView() => _getPostNrLevelsView();

  public ICalculationsView GetCalculationsView() => _getCalculationsView();

  public IDescriptionsView GetDescriptionsView() => _getDescriptionsView();

  /// <summary>
  /// Like every Task-returning member here, this adds no async state machine of its own, and
  /// cancellation or faults pass through untouched.
  /// </summary>
  public Task<ISyncChangesView> GetGeminiSyncChangesViewAsync() => _getGeminiSyncChangesViewAsync();

  public Task<IProjectConnectorView> GetGeminiConnectorViewAsync() => _getGeminiConnectorViewAsync();

  /// <summary>
  /// Completes when the delegate's Task does, with no result value of its own.
  /// </summary>
  public Task  ReloadBudgetsAndDescriptionsAsync() => _reloadBudgetsAndDescriptionsAsync();

  /// <summary>
  /// The chapter and post type reach the delegate in that order, and the Budget it produces comes
  /// back through the returned Task.
  /// </summary>
  public Task<Budget> AddNewPostAsync(PostnrChapter chapter, ChapterPostType postType) => _addNewPostAsync(chapter, postType);

  /// <summary>
  /// The work code ids array is passed by reference, so changes the delegate makes to its elements
  /// are visible to the caller.
  /// </summary>
  public Task AddNewProcessPostsAsync(PostnrChapter chapter, ChapterPostType postType, Guid[] workCodeIds) => _addNewProcessPostsAsync(chapter, postType, workCodeIds);

  public Task AddNewAmaPostsAsync(Guid[] workCodeIds) => _addNewAmaPostsAsync(workCodeIds);

  /// <summary>
  /// Forwards origin first and neighbor second, matching the Func&lt;Budget, Budget, Task&gt;
  /// order.
  /// </summary>
  public Task ChangePostOrderAsync(Budget origin, Budget neighbor) => _changePostOrderAsync(origin, neighbor);

  /// <summary>
  /// A pure pass-through; the decision for a given Right belongs entirely to the supplied delegate
  /// or the default body.
  /// </summary>
  public bool HasWriteRight(Right right) => _hasWriteRight(right);

  public bool HasReadRight(Right right) => _hasReadRight(right);

  /// <summary>
  /// The recalculate flag is passed through untouched, so whether saving also recalculates is up to
  /// the delegate.
  /// </summary>
  public Task SaveBudgetAsync(Budget budget, bool recalculate) => _saveBudgetAsync(budget, recalculate);

  public Task CopyPostsAsync(List<Budget> budgets) => _copyPostsAsync(budgets);

  /// <summary>
  /// The bool outcome from the delegate is returned as is, and toAddition is the only input this
  /// wrapper supplies.
  /// </summary>
  public Task<bool> PastePostsAsync(bool toAddition) => _pastePostsAsync(toAddition);

  /// <summary>
  /// Returns whatever Budget the delegate builds, so each call may yield a new object.
  /// </summary>
  public Budget GetNewBudget() => _getNewBudget();

  /// <summary>
  /// The list itself, not a copy, goes to the delegate, which reports its outcome through the bool
  /// Task.
  /// </summary>
  public Task<bool> DeleteBudgetsAsync(List<Budget> budgets) => _deleteBudgetsAsync(budgets);

  /// <summary>
  /// The seqNr2 flag is forwarded unchanged; how it is interpreted lies with the delegate.
  /// </summary>
  public Task EnsureSequenceLevelExistsAsync(bool seqNr2) => _ensureSequenceLevelExistsAsync(seqNr2);
  
  public Task SequenceNrChangedAsync(Budget budget) => _sequenceNrChangedAsync(budget);
  
  /// <summary>
  /// Arguments keep the delegate's positional order: ids, then appliedTo, then precision.
  /// </summary>
  public Task ChangeRoundingAsync(Guid[] budgetIds, RoundingAppliedTo appliedTo, decimal precision) => _changeRoundingAsync(budgetIds, appliedTo, precision);

  /// <summary>
  /// The markup value precedes the CoverType, matching Func&lt;Guid[], decimal, CoverType,
  /// Task&gt;.
  /// </summary>
  public Task ChangeBudgetMarkupPercentAsync(Guid[] budgetIds, decimal markup, CoverType type) => _changeBudgetMarkupPercentAsync(budgetIds, markup, type);

  /// <summary>
  /// Only the ids are forwarded, and the delegate's bool result is returned as is.
  /// </summary>
  public Task<bool> ChangeCalculationMarkupPercentAsync(Guid[] budgetIds) => _changeCalculationMarkupPercentAsync(budgetIds);

  /// <summary>
  /// The ids and the target total price are passed on, and any rule for spreading that price over
  /// the budgets is left to the delegate.
  /// </summary>
  public Task AdjustPriceAsync(Guid[] budgetIds, decimal totalPrice) => _adjustPriceAsync(budgetIds, totalPrice);

  /// <summary>
  /// The locked flag goes straight to the delegate, which decides whether costs are locked or
  /// unlocked.
  /// </summary>
  public Task LockCostAsync(bool locked) => _lockCostAsync(locked);

  public Task SaveProjectAsync() => _saveProjectAsync();

  public Task SetFixedPricesAsync() => _setFixedPricesAsync();

  /// <summary>
  /// Synchronous: the delegate runs to completion before this returns, and anything it throws
  /// reaches the caller directly.
  /// </summary>
  public void Print() => _print();

  /// <summary>
  /// The arguments reach the delegate as seqNr, type, budget, the same order as its Func signature.
  /// </summary>
  public bool HasSequenceNr(string seqNr, PostnrType type, Budget budget) => _hasSequenceNr(seqNr, type, budget);

  /// <summary>
  /// Returns the delegate's answer for this budget unchanged.
  /// </summary>
  public bool IsSequenceNr1Repeated(Budget budget) => _isSequenceNr1Repeated(budget);

  public void ExportBudgetsToXml() => _exportBudgetsToXml();

  /// <summary>
  /// The calculation list and the byProject flag are forwarded as given.
  /// </summary>
  public Task ApplyExpToPostAsync(List<ExperienceCalculation> calculations, bool byProject) => _applyExpToPostAsync(calculations, byProject);

  /// <summary>
  /// The selected cost group id is forwarded and nothing here awaits the work.
  /// </summary>
  public Task CostGroupSelectedAsync(Guid costGroupId) => _costGroupSelectedAsync(costGroupId);

  public void FireReloadResBank() => _fireReloadResBank();

  public void FireRefreshMetadata() => _fireRefreshMetadata();

  /// <summary>
  /// The workspace instance is handed to the delegate as is.
  /// </summary>
  public void FireShowResourceBank(DockManagerTabbedWorkspace workspace) => _fireShowResourceBank(workspace);

  /// <summary>
  /// Returns the delegate's list itself, so changes to it are seen by anyone sharing that list.
  /// </summary>
  public List<Budget> GetClipboardBudgets() => _getClipboardBudgets();

  /// <summary>
  /// The callback is handed on untouched; whether and when it runs is decided by the supplied
  /// import action.
  /// </summary>
  public void ImportFromXml(Action callback) => _importFromXml(callback);

  public IImportView GetImportView() => _getImportView();

  public IAmaImportView GetAmaImportView() => _getAmaImportView();

  public IWorkspace GetWorkspace() => _getWorkspace();
  
  /// <summary>
  /// Maps resource ids to budget ids through the delegate. Any relation between the lengths or
  /// order of the two arrays is set by that delegate.
  /// </summary>
  public Task<Guid[]> GetResourceBudgetsAsync(Guid[] resourceIds) => _getResourceBudgetsAsync(resourceIds);

  /// <summary>
  /// Completes with the delegate's dictionary, keyed by Guid with decimal values.
  /// </summary>
  public Task<Dictionary<Guid, decimal>> GetCalculatedPricesAsync() => _getCalculatedPricesAsync();

  /// <summary>
  /// Passes the list itself to the delegate, which is responsible for the save.
  /// </summary>
  public Task JustSaveBudgetsAsync(List<Budget> budgets) => _justSaveBudgetsAsync(budgets);

  public Task ReloadProjectAsync() => _reloadProjectAsync();

  /// <summary>
  /// The licence check is whatever the delegate reports, returned without alteration.
  /// </summary>
  public Task<bool> HasNsLicenseAsync() => _hasNsLicenseAsync();

  public Task DeleteBudgetDescriptionAsync(Guid budgetId) => _deleteBudgetDescriptionAsync(budgetId);

  /// <summary>
  /// Forwards the chapter value only.
  /// </summary>
  public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

  /// <summary>
  /// The work code string goes in and the unit string the delegate finds comes back through the
  /// Task.
  /// </summary>
  public Task<string> GetWorkCodeUnitAsync(string workCode) => _getWorkCodeUnitAsync(workCode);

  /// <summary>
  /// Returns the comparer the delegate provides on each call.
  /// </summary>
  public BudgetComparer GetBudgetComparer() => _getBudgetComparer();

  public Task<bool> HasConnectedPostsAsync() => _hasConnectedPostsAsync();

  /// <summary>
  /// Recalculation runs in the delegate, and the budget instance is passed through unchanged.
  /// </summary>
  public Task RecalculateBudgetAsync(Budget budget) => _recalculateBudgetAsync(budget);

  public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

  /// <summary>
  /// A pass-through to the delegate for this budget.
  /// </summary>
  public Task TryRestoreBudgetSourceWorkCodeAsync(Budget budget) => _tryRestoreBudgetSourceWorkCodeAsync(budget);

  /// <summary>
  /// The workbook comes back through the Task exactly as the delegate produces it.
  /// </summary>
  public Task<IWorkbookEx> ExportAmaAsync() => _exportAmaAsync();

  public Task<PostnrChapterTree> GetChapterTreeAsync() => _getChapterTreeAsync();

  /// <summary>
  /// May complete with no project, per the nullable result type.
  /// </summary>
  public Task<ConnectedProject?> ResolveConnectedProjectAsync() => _resolveConnectedProjectAsync();

  /// <summary>
  /// The contract status object is returned without inspection or change.
  /// </summary>
  public Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync() => _getConnectedContractStatusAsync();
}
