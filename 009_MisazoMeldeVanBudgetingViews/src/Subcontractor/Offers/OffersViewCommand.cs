/*
 * Turns a set of optional delegates into one IOffersViewCommand. The constructor stores each
 * delegate it is given. For any argument that is null or left out, it stores a delegate bound to
 * the matching member of a private DefaultImplementation instance instead. Each public member then
 * calls its stored delegate with its arguments unchanged and returns the result, so behaviour is
 * fixed at construction and cannot be swapped later. The only shared state is the fallback
 * instance that all default delegates are bound to.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.Documents.Subcontractor;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;

public class OffersViewCommand : IOffersViewCommand
{
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// constructor binds fallback method groups to it. Creating it inside the constructor after
    /// those lines would make every omitted argument fail while the delegate is being created.
    /// </summary>
    private readonly IOffersViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every handler field is readonly and assigned exactly once in the constructor, so the link
    /// between a public member and its handler never changes for the object's lifetime.
    /// </summary>
    private readonly Func<OfferRevision, Task> _saveRevisionAsync;
    private readonly Func<OfferRevision, Task> _deleteOfferRevisionAsync;
    private readonly Action<Tender> _tenderSelected;
    private readonly Action<Domain.Entities.Subcontractor> _subcontractorSelected;
    private readonly Func<IPostnrEditorView> _getPostnrEditor;
    private readonly Func<Views.Subcontractor.PostSelector.IPostSelectorView> _getPostSelectorView;
    private readonly Func<IResourceSelectorView> _getResourceSelectorView;
    private readonly Func<Offer, Task> _validateAndSaveOfferAsync;
    private readonly Func<Offer, Task> _saveOfferAsync;
    private readonly Func<Task<bool>> _isBudgetCostLockedAsync;
    private readonly Action _exportPostsToXml;
    private readonly Func<string[], Guid, Task<int>> _importAsync;
    private readonly Func<OfferRevision, decimal, bool, bool, bool, Task> _sendToBudgetAsync;
    private readonly Func<Task<bool>> _hasWriteAccessAsync;
    private readonly Func<Task<bool>> _hasExportAccessAsync;
    private readonly Func<TenderBudget[], Task<bool>> _deleteTenderBudgetsAsync;
    private readonly Func<Resource[], Task> _addTenderBudgetsAsync;
    private readonly Action _updateBudget;
    private readonly Func<TenderBudget, Task> _updateRequestedQuantityAsync;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Task<string>> _getNextOrderNrAsync;
    private readonly Func<Guid, Task<bool>> _hasModifiedTenderCalculationsAsync;
    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;
    private readonly Func<List<Offer>, Task<IWorkbookEx>> _composePriceRequestXlsxAsync;
    private readonly Func<ISubcontractorDocView> _getDocumentsView;
    private readonly Func<ICustomerList> _getCustomerList;
    private readonly Func<Task<decimal>> _getDefaultVatRateAsync;

    /// <summary>
    /// All 27 parameters default to null, so a caller can pass only the handlers it needs as named
    /// arguments. For example, new OffersViewCommand(showHelp: c =&gt; ...) replaces ShowHelp and
    /// leaves the other 26 members on their fallbacks.
    /// </summary>
    public OffersViewCommand(
        Func<OfferRevision, Task> saveRevisionAsync = null,
        Func<OfferRevision, Task> deleteOfferRevisionAsync = null,
        Action<Tender> tenderSelected = null,
        Action<Domain.Entities.Subcontractor> subcontractorSelected = null,
        Func<IPostnrEditorView> getPostnrEditor = null,
        Func<Views.Subcontractor.PostSelector.IPostSelectorView> getPostSelectorView = null,
        Func<IResourceSelectorView> getResourceSelectorView = null,
        Func<Offer, Task> validateAndSaveOfferAsync = null,
        Func<Offer, Task> saveOfferAsync = null,
        Func<Task<bool>> isBudgetCostLockedAsync = null,
        Action exportPostsToXml = null,
        Func<string[], Guid, Task<int>> importAsync = null,
        Func<OfferRevision, decimal, bool, bool, bool, Task> sendToBudgetAsync = null,
        Func<Task<bool>> hasWriteAccessAsync = null,
        Func<Task<bool>> hasExportAccessAsync = null,
        Func<TenderBudget[], Task<bool>> deleteTenderBudgetsAsync = null,
        Func<Resource[], Task> addTenderBudgetsAsync = null,
        Action updateBudget = null,
        Func<TenderBudget, Task> updateRequestedQuantityAsync = null,
        Action<HelpChapters> showHelp = null,
        Func<Task<string>> getNextOrderNrAsync = null,
        Func<Guid, Task<bool>> hasModifiedTenderCalculationsAsync = null,
        Func<Task<BudgetComparer>> getBudgetComparerAsync = null,
        Func<List<Offer>, Task<IWorkbookEx>> composePriceRequestXlsxAsync = null,
        Func<ISubcontractorDocView> getDocumentsView = null,
        Func<ICustomerList> getCustomerList = null,
        Func<Task<decimal>> getDefaultVatRateAsync = null)
    {
        // Only a null argument triggers the fallback; any non-null delegate is used as given. The
        // ?? right side builds a delegate over the interface member reached through _impl, so
        // after construction no handler field is null and the forwarding methods need no null
        // checks.
        _saveRevisionAsync = saveRevisionAsync ?? _impl.SaveRevisionAsync;
        _deleteOfferRevisionAsync = deleteOfferRevisionAsync ?? _impl.DeleteOfferRevisionAsync;
        _tenderSelected = tenderSelected ?? _impl.TenderSelected;
        _subcontractorSelected = subcontractorSelected ?? _impl.SubcontractorSelected;
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getPostSelectorView = getPostSelectorView ?? _impl.GetPostSelectorView;
        _getResourceSelectorView = getResourceSelectorView ?? _impl.GetResourceSelectorView;
        _validateAndSaveOfferAsync = validateAndSaveOfferAsync ?? _impl.ValidateAndSaveOfferAsync;
        _saveOfferAsync = saveOfferAsync ?? _impl.SaveOfferAsync;
        _isBudgetCostLockedAsync = isBudgetCostLockedAsync ?? _impl.IsBudgetCostLockedAsync;
        _exportPostsToXml = exportPostsToXml ?? _impl.ExportPostsToXml;
        _importAsync = importAsync ?? _impl.ImportAsync;
        _sendToBudgetAsync = sendToBudgetAsync ?? _impl.SendToBudgetAsync;
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _hasExportAccessAsync = hasExportAccessAsync ?? _impl.HasExportAccessAsync;
        _deleteTenderBudgetsAsync = deleteTenderBudgetsAsync ?? _impl.DeleteTenderBudgetsAsync;
        _addTenderBudgetsAsync = addTenderBudgetsAsync ?? _impl.AddTenderBudgetsAsync;
        _updateBudget = updateBudget ?? _impl.UpdateBudget;
        _updateRequestedQuantityAsync = updateRequestedQuantityAsync ?? _impl.UpdateRequestedQuantityAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getNextOrderNrAsync = getNextOrderNrAsync ?? _impl.GetNextOrderNrAsync;
        _hasModifiedTenderCalculationsAsync = hasModifiedTenderCalculationsAsync ?? _impl.HasModifiedTenderCalculationsAsync;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
        _composePriceRequestXlsxAsync = composePriceRequestXlsxAsync ?? _impl.ComposePriceRequestXlsxAsync;
        _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
        _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
        _getDefaultVatRateAsync = getDefaultVatRateAsync ?? _impl.GetDefaultVatRateAsync;
    }

    /// <summary>
    /// Returns the handler's Task without awaiting it, so an exception the handler throws before it
    /// hands back its Task reaches the caller here directly, not through the Task. The same holds
    /// for every Task-returning member below.
    /// </summary>
    public Task SaveRevisionAsync(OfferRevision revision)
    {
        return _saveRevisionAsync(revision);
    }

    public Task DeleteOfferRevisionAsync(OfferRevision revision)
    {
        return _deleteOfferRevisionAsync(revision);
    }

    /// <summary>
    /// The revision is not inspected or checked here; a null tender or any other value goes
    /// straight to the handler, and any exception the handler throws reaches the caller directly.
    /// </summary>
    public void TenderSelected(Tender tender)
    {
        _tenderSelected(tender);
    }

    public void SubcontractorSelected(Domain.Entities.Subcontractor subcontractor)
    {
        _subcontractorSelected(subcontractor);
    }

    /// <summary>
    /// Returns whatever the handler yields on each call; this class neither caches nor checks the
    /// view, so repeated calls may give different instances or null, depending only on the handler.
    /// </summary>
    public IPostnrEditorView GetPostnrEditor()
    {
        return _getPostnrEditor();
    }

    public Views.Subcontractor.PostSelector.IPostSelectorView GetPostSelectorView()
    {
        return _getPostSelectorView();
    }

    public IResourceSelectorView GetResourceSelectorView()
    {
        return _getResourceSelectorView();
    }

    public Task ValidateAndSaveOfferAsync(Offer offer)
    {
        return _validateAndSaveOfferAsync(offer);
    }

    public Task SaveOfferAsync(Offer offer)
    {
        return _saveOfferAsync(offer);
    }

    public Task<bool> IsBudgetCostLockedAsync()
    {
        return _isBudgetCostLockedAsync();
    }

    public void ExportPostsToXml()
    {
        _exportPostsToXml();
    }

    /// <summary>
    /// The file array and revision id are forwarded as is, including an empty or null array, and
    /// the int result is whatever count the handler reports.
    /// </summary>
    public Task<int> ImportAsync(string[] files, Guid revisionId)
    {
        return _importAsync(files, revisionId);
    }

    /// <summary>
    /// The three bool flags share a type, so the compiler cannot catch them being passed in the
    /// wrong order; the call must keep the same order as the parameter list and the delegate's type
    /// arguments.
    /// </summary>
    public Task SendToBudgetAsync(OfferRevision revision, decimal markupPercent, bool includeRisks, bool generateOrderNr, bool keepCalculation)
    {
        return _sendToBudgetAsync(revision, markupPercent, includeRisks, generateOrderNr, keepCalculation);
    }

    public Task<bool> HasWriteAccessAsync()
    {
        return _hasWriteAccessAsync();
    }

    public Task<bool> HasExportAccessAsync()
    {
        return _hasExportAccessAsync();
    }

    /// <summary>
    /// The bool result comes straight from the handler; this class adds no meaning of its own to
    /// true or false.
    /// </summary>
    public Task<bool> DeleteTenderBudgetsAsync(TenderBudget[] tenderBudgets)
    {
        return _deleteTenderBudgetsAsync(tenderBudgets);
    }

    public Task AddTenderBudgetsAsync(Resource[] resources)
    {
        return _addTenderBudgetsAsync(resources);
    }

    public void UpdateBudget()
    {
        _updateBudget();
    }

    public Task UpdateRequestedQuantityAsync(TenderBudget tenderBudget)
    {
        return _updateRequestedQuantityAsync(tenderBudget);
    }

    public void ShowHelp(HelpChapters chapter)
    {
        _showHelp(chapter);
    }

    public Task<string> GetNextOrderNrAsync()
    {
        return _getNextOrderNrAsync();
    }

    public Task<bool> HasModifiedTenderCalculationsAsync(Guid tenderId)
    {
        return _hasModifiedTenderCalculationsAsync(tenderId);
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _getBudgetComparerAsync();
    }

    public Task<IWorkbookEx> ComposePriceRequestXlsxAsync(List<Offer> offers)
    {
        return _composePriceRequestXlsxAsync(offers);
    }

    public ISubcontractorDocView GetDocumentsView()
    {
        return _getDocumentsView();
    }

    public ICustomerList GetCustomerList()
    {
        return _getCustomerList();
    }

    public Task<decimal> GetDefaultVatRateAsync()
    {
        return _getDefaultVatRateAsync();
    }

    /// <summary>
    /// Declares no members, so it compiles only because every IOffersViewCommand member has a body
    /// in the interface, and those bodies are what the constructor's fallbacks call. An interface
    /// member added without a body would break this class, and through it every default in the
    /// constructor.
    /// </summary>
    private class DefaultImplementation : IOffersViewCommand
    {
    }
}
