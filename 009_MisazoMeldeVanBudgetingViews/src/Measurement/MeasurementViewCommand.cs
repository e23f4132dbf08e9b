/*
 * Adapts the measurement view's command interface onto a set of replaceable delegates. The
 * constructor takes one optional delegate per interface member. It stores either the caller's
 * delegate or a method group bound to a fallback object, and that fallback's behaviour comes from
 * the interface's own default members. Each public member then just invokes its stored delegate,
 * so callers and tests can replace any subset of operations while the rest keep the default
 * behaviour. The choice is fixed once at construction because every delegate field is read-only.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.Documents.Measurement;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

/// <summary>
/// Command for the Measurement Form view, that has functions to be called on buttons and shortcuts, or elsewhere in the application.
/// </summary>
public class MeasurementViewCommand : IMeasurementViewCommand
{
   /// <summary>
   /// The empty body compiles only because IMeasurementViewCommand gives every one of its members a
   /// default implementation. An interface cannot be instantiated, so creating this class is how
   /// those defaults become reachable.
   /// </summary>
   private class DefaultImplementation : IMeasurementViewCommand
   {
   }

   /// <summary>
   /// The field is typed as the interface rather than DefaultImplementation because default
   /// interface members are callable only through the interface type. Through the class type,
   /// method groups such as _impl.Print in the constructor would not resolve. The field initializer
   /// runs before the constructor body, so _impl is already set when the fallbacks are bound.
   /// </summary>
   private readonly IMeasurementViewCommand _impl = new DefaultImplementation();

   /// <summary>
   /// Each field holds either the caller's override or the default bound to _impl. The field order
   /// differs from the constructor's parameter order, which does not matter because every
   /// assignment is made by name.
   /// </summary>
   private readonly Func<IMeasurementObjectManagerView> _createListManager;
   private readonly Func<Budget, Task<string>> _getBudgetDescriptionAsync;
   private readonly Func<List<Budget>, IMeasurementPostSelectorView> _getPostSelectorView;
   private readonly Func<IPostnrEditorView> _getPostnrEditor;
   private readonly Func<IMeasurementDocView> _getDocumentsView;
   private readonly Func<IMeasurementItemGalleryView> _getGalleryView;
   private readonly Func<IWorkCodeView> _getWorkCodeView;
   private readonly Func<ISubQuantitiesView> _getSubQuantitiesView;
   private readonly Func<Budget, Task> _loadMeasurementItemsAsync;
   private readonly Func<Budget, bool, DateTime?, Task> _closeMeasurementAsync;
   private readonly Func<MeasurementItem, Budget, Task> _saveMeasurementItemAsync;
   private readonly Func<MeasurementItem, Task> _saveMeasurementItemDescriptionAsync;
   private readonly Func<Addition, Task> _additionChangedAsync;
   private readonly Func<Budget, MeasurementItem, Task> _deleteMeasurementItemAsync;
   private readonly Action<HelpChapters> _showHelp;
   private readonly Func<Task<bool>> _isGeminiConnectedAsync;
   private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
   private readonly Func<Task<string>> _getContractLinkAsync;
   private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
   private readonly Func<string> _getTileUriTemplate;
   private readonly Func<IExcel> _getExcel;
   private readonly Action<List<Budget>> _print;
   private readonly Func<Budget, Task> _saveBudgetAsync;
   private readonly Func<Budget, Task> _tryRestoreBudgetSourceWorkCodeAsync;
   private readonly Func<string> _getMessagePrefix;
   private readonly Func<Task<List<ListItem>>> _getInvoicesAsync;
   private readonly Func<Task<Microsoft.OpenApi.IOpenApiSchema>> _getBudgetSchemaAsync;
   private readonly Func<Task<bool>> _hasWriteAccessAsync;
   private readonly Func<Task<List<MeasurementObject>>> _getMeasurementObjectsAsync;
   private readonly Func<Task<List<Budget>>> _getBudgetsAsync;
   private readonly Func<string, string> _getProjectFileName;
   private readonly Func<string> _getProjectName;
   private readonly Func<INotesConverter> _getNotesConverter;

   /// <summary>
   /// Every parameter is optional, so callers can use named arguments to override only what they
   /// need. For example, new MeasurementViewCommand(print: b =&gt; ...) replaces Print and leaves
   /// all other members on their interface defaults. Passing null explicitly has the same effect as
   /// omitting the argument.
   /// </summary>
   public MeasurementViewCommand(
      Action<List<Budget>>? print = null,
      Func<Budget, Task<string>>? getBudgetDescriptionAsync = null,
      Func<List<Budget>, IMeasurementPostSelectorView>? getPostSelectorView = null,
      Func<IPostnrEditorView>? getPostnrEditor = null,
      Func<IMeasurementDocView>? getDocumentsView = null,
      Func<IMeasurementItemGalleryView>? getGalleryView = null,
      Func<IWorkCodeView>? getWorkCodeView = null,
      Func<ISubQuantitiesView>? getSubQuantitiesView = null,
      Func<IMeasurementObjectManagerView>? createListManager = null,
      Func<Budget, Task>? loadMeasurementItemsAsync = null,
      Func<Budget, bool, DateTime?, Task>? closeMeasurementAsync = null,
      Func<MeasurementItem, Budget, Task>? saveMeasurementItemAsync = null,
      Func<MeasurementItem, Task>? saveMeasurementItemDescriptionAsync = null,
      Func<Addition, Task>? additionChangedAsync = null,
      Func<Budget, MeasurementItem, Task>? deleteMeasurementItemAsync = null,
      Action<HelpChapters>? showHelp = null,
      Func<Task<bool>>? isGeminiConnectedAsync = null,
      Func<Task<BudgetComparer>>? getBudgetComparerAsync = null,
      Func<Task<string>>? getContractLinkAsync = null,
      Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null,
      Func<string>? getTileUriTemplate = null,
      Func<IExcel>? getExcel = null,
      Func<Budget, Task>? saveBudgetAsync = null,
      Func<Budget, Task>? tryRestoreBudgetSourceWorkCodeAsync = null,
      Func<string>? getMessagePrefix = null,
      Func<Task<List<ListItem>>>? getInvoicesAsync = null,
      Func<Task<Microsoft.OpenApi.IOpenApiSchema>>? getBudgetSchemaAsync = null,
      Func<Task<bool>>? hasWriteAccessAsync = null,
      Func<Task<List<MeasurementObject>>>? getMeasurementObjectsAsync = null,
      Func<Task<List<Budget>>>? getBudgetsAsync = null,
      Func<string, string>? getProjectFileName = null,
      Func<string>? getProjectName = null,
      Func<INotesConverter>? getNotesConverter = null)
   {
      // Each ?? keeps the caller's delegate when it is non-null. Otherwise it converts the _impl
      // method group into a delegate bound to that instance, so a null print yields a delegate
      // that runs the interface's default Print on _impl.
      _print = print ?? _impl.Print;
      _getBudgetDescriptionAsync = getBudgetDescriptionAsync ?? _impl.GetBudgetDescriptionAsync;
      _getPostSelectorView = getPostSelectorView ?? _impl.GetPostSelectorView;
      _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
      _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
      _getGalleryView = getGalleryView ?? _impl.GetGalleryView;
      _getWorkCodeView = getWorkCodeView ?? _impl.GetWorkCodeView;
      _getSubQuantitiesView = getSubQuantitiesView ?? _impl.GetSubQuantitiesView;
      _createListManager = createListManager ?? _impl.CreateListManager;
      _loadMeasurementItemsAsync = loadMeasurementItemsAsync ?? _impl.LoadMeasurementItemsAsync;
      // The override must match the three-argument shape of CloseMeasurementAsync, so the complete
      // flag and the optional date reach it in the order the caller passed them.
      _closeMeasurementAsync = closeMeasurementAsync ?? _impl.CloseMeasurementAsync;
      _saveMeasurementItemAsync = saveMeasurementItemAsync ?? _impl.SaveMeasurementItemAsync;
      _saveMeasurementItemDescriptionAsync = saveMeasurementItemDescriptionAsync ?? _impl.SaveMeasurementItemDescriptionAsync;
      _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
      _deleteMeasurementItemAsync = deleteMeasurementItemAsync ?? _impl.DeleteMeasurementItemAsync;
      _showHelp = showHelp ?? _impl.ShowHelp;
      _isGeminiConnectedAsync = isGeminiConnectedAsync ?? _impl.IsGeminiConnectedAsync;
      _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
      _getContractLinkAsync = getContractLinkAsync ?? _impl.GetContractLinkAsync;
      _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
      _getTileUriTemplate = getTileUriTemplate ?? _impl.GetTileUriTemplate;
      _getExcel = getExcel ?? _impl.GetExcel;
      _saveBudgetAsync = saveBudgetAsync ?? _impl.SaveBudgetAsync;
      _tryRestoreBudgetSourceWorkCodeAsync = tryRestoreBudgetSourceWorkCodeAsync ?? _impl.TryRestoreBudgetSourceWorkCodeAsync;
      _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
      _getInvoicesAsync = getInvoicesAsync ?? _impl.GetInvoicesAsync;
      _getBudgetSchemaAsync = getBudgetSchemaAsync ?? _impl.GetBudgetSchemaAsync;
      _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
      _getMeasurementObjectsAsync = getMeasurementObjectsAsync ?? _impl.GetMeasurementObjectsAsync;
      _getBudgetsAsync = getBudgetsAsync ?? _impl.GetBudgetsAsync;
      _getProjectFileName = getProjectFileName ?? _impl.GetProjectFileName;
      _getProjectName = getProjectName ?? _impl.GetProjectName;
      _getNotesConverter = getNotesConverter ?? _impl.GetNotesConverter;
   }

   /// <summary>
   /// Forwards straight to the delegate chosen in the constructor, with no null checks or extra
   /// work. The same holds for every member below, so any validation or exception comes from the
   /// supplied delegate or from the interface default.
   /// </summary>
   public void Print(List<Budget> budgets) => _print(budgets);

   public Task<string> GetBudgetDescriptionAsync(Budget budget) => _getBudgetDescriptionAsync(budget);

   public IMeasurementPostSelectorView GetPostSelectorView(List<Budget> budgets) => _getPostSelectorView(budgets);

   /// <summary>
   /// The view getters call their factory on every invocation. Whether a new view is created each
   /// time or one is reused is decided by the delegate, not here.
   /// </summary>
   public IPostnrEditorView GetPostnrEditor() => _getPostnrEditor();

   public IMeasurementDocView GetDocumentsView() => _getDocumentsView();

   public IMeasurementItemGalleryView GetGalleryView() => _getGalleryView();

   public IWorkCodeView GetWorkCodeView() => _getWorkCodeView();

   public ISubQuantitiesView GetSubQuantitiesView() => _getSubQuantitiesView();
   public IMeasurementObjectManagerView CreateListManager() => _createListManager();

   /// <summary>
   /// The delegate's task is returned without being awaited. An exception thrown synchronously by a
   /// non-async delegate therefore surfaces at this call, while faults inside an async delegate
   /// surface when the caller awaits the task.
   /// </summary>
   public Task LoadMeasurementItemsAsync(Budget budget) => _loadMeasurementItemsAsync(budget);

   public Task CloseMeasurementAsync(Budget budget, bool complete, DateTime? dateTime) => _closeMeasurementAsync(budget, complete, dateTime);

   public Task SaveMeasurementItemAsync(MeasurementItem measurementItem, Budget budget) => _saveMeasurementItemAsync(measurementItem, budget);

   public Task SaveMeasurementItemDescriptionAsync(MeasurementItem measurementItem) => _saveMeasurementItemDescriptionAsync(measurementItem);

   public Task AdditionChangedAsync(Addition addition) => _additionChangedAsync(addition);

   /// <summary>
   /// The null-forgiving operator only silences the nullable warning. When the caller passes no
   /// measurementItem, the delegate receives null.
   /// </summary>
   public Task DeleteMeasurementItemAsync(Budget budget, MeasurementItem? measurementItem) => _deleteMeasurementItemAsync(budget, measurementItem!);

   public void ShowHelp(HelpChapters chapters) => _showHelp(chapters);

   /// <summary>
   /// This class caches nothing, so each call asks the delegate again and can get a different
   /// answer.
   /// </summary>
   public Task<bool> IsGeminiConnectedAsync() => _isGeminiConnectedAsync();

   public Task<BudgetComparer> GetBudgetComparerAsync() => _getBudgetComparerAsync();

   public Task<string> GetContractLinkAsync() => _getContractLinkAsync();

   public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

   public string GetTileUriTemplate() => _getTileUriTemplate();

   public IExcel GetExcel() => _getExcel();

   public Task SaveBudgetAsync(Budget budget) => _saveBudgetAsync(budget);

   public Task TryRestoreBudgetSourceWorkCodeAsync(Budget budget) => _tryRestoreBudgetSourceWorkCodeAsync(budget);

   public string GetMessagePrefix() => _getMessagePrefix();

   public Task<List<ListItem>> GetInvoicesAsync() => _getInvoicesAsync();

   public Task<Microsoft.OpenApi.IOpenApiSchema> GetBudgetSchemaAsync() => _getBudgetSchemaAsync();

   public Task<bool> HasWriteAccessAsync() => _hasWriteAccessAsync();

   public Task<List<MeasurementObject>> GetMeasurementObjectsAsync() => _getMeasurementObjectsAsync();

   public Task<List<Budget>> GetBudgetsAsync() => _getBudgetsAsync();

   /// <summary>
   /// The suffix is passed through untouched; building the file name from it is left to the
   /// supplied or default delegate.
   /// </summary>
   public string GetProjectFileName(string suffix) => _getProjectFileName(suffix);

   public string GetProjectName() => _getProjectName();

   /// <summary>
   /// Each call invokes the factory again, so whether the same converter instance comes back
   /// depends on the delegate.
   /// </summary>
   public INotesConverter GetNotesConverter() => _getNotesConverter();
}
