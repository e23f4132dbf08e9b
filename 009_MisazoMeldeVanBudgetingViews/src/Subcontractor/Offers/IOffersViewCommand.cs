/*
 * Defines the command contract that an offers view calls, giving every member declared here a
 * default body so an implementer overrides only what it needs. The defaults do no real work.
 * Asynchronous actions complete at once, access checks return false, and lookups return zero,
 * empty or placeholder values. The view getters build a new view on each call, wired to its own
 * parameterless command, so separate calls share no state.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.Documents.Subcontractor;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;

[DelegatingContractImplementation]
public interface IOffersViewCommand : ICommand
{
    Task SaveRevisionAsync(OfferRevision revision)
    {
        // The returned task is already completed, so awaiting callers carry on without waiting.
        return Task.CompletedTask;
    }

    Task DeleteOfferRevisionAsync(OfferRevision revision)
    {
        return Task.CompletedTask;
    }

    void TenderSelected(Tender tender)
    {
    }

    void SubcontractorSelected(Domain.Entities.Subcontractor subcontractor)
    {
    }

    IPostnrEditorView GetPostnrEditor()
    {
        // A fresh editor and command are created on every call rather than reused.
        return new PostnrEditorView(new PostnrEditorViewCommand());
    }

    IPostSelectorView GetPostSelectorView()
    {
        // The layout file name is fixed, and the command gets no delegates, so every selector
        // operation falls back to its defaults.
        return new PostSelectorView(
            new LayoutManager("layout.txt", new NoOpJsonSerializer()), 
            new PostSelectorViewCommand());
    }

    IResourceSelectorView GetResourceSelectorView()
    {
        return new ResourceSelectorView(new ResourceSelectorViewCommand());
    }

    Task ValidateAndSaveOfferAsync(Offer offer)
    {
        return Task.CompletedTask;
    }

    Task SaveOfferAsync(Offer offer)
    {
        return Task.CompletedTask;
    }

    Task<bool> IsBudgetCostLockedAsync()
    {
        // Budget cost reports as unlocked unless an implementer overrides this.
        return Task.FromResult(false);
    }

    void ExportPostsToXml()
    {
    }

    Task<int> ImportAsync(string[] files, Guid revisionId)
    {
        // Returns zero however many files are passed, and nothing is read.
        return Task.FromResult(0);
    }

    /// <summary>
    /// Optional parameter defaults come from the static type at the call site, so callers through
    /// this interface get 0 and false unless they pass values.
    /// </summary>
    Task SendToBudgetAsync(OfferRevision revision, decimal markupPercent = 0, bool includeRisks = false, bool generateOrderNr = false, bool keepCalculation = false)
    {
        return Task.CompletedTask;
    }

    Task<bool> HasWriteAccessAsync()
    {
        // Both access checks default to false.
        return Task.FromResult(false);
    }

    Task<bool> HasExportAccessAsync()
    {
        return Task.FromResult(false);
    }

    Task<bool> DeleteTenderBudgetsAsync(TenderBudget[] tenderBudgets)
    {
        // Unlike the access checks, this returns true even though nothing is deleted.
        return Task.FromResult(true);
    }

    Task AddTenderBudgetsAsync(Resource[] resources)
    {
        return Task.CompletedTask;
    }

    void UpdateBudget()
    {
    }

    Task UpdateRequestedQuantityAsync(TenderBudget tenderBudget)
    {
        return Task.CompletedTask;
    }

    void ShowHelp(HelpChapters chapter)
    {
    }

    Task<string> GetNextOrderNrAsync()
    {
        // Returns an empty string, not null.
        return Task.FromResult(string.Empty);
    }

    Task<bool> HasModifiedTenderCalculationsAsync(Guid tenderId)
    {
        return Task.FromResult(false);
    }

    Task<BudgetComparer> GetBudgetComparerAsync()
    {
        // The comparer is built over an empty schema list.
        return Task.FromResult(new BudgetComparer(new List<PostNrSchema>()));
    }

    Task<IWorkbookEx> ComposePriceRequestXlsxAsync(List<Offer> offers)
    {
        return Task.FromResult<IWorkbookEx>(new WorkbookEx());
    }

    ISubcontractorDocView GetDocumentsView()
    {
        return new SubcontractorDocView(
            new SubcontractorDocViewCommand());
    }

    ICustomerList GetCustomerList()
    {
        return new EmptyCustomerList();
    }

    Task<decimal> GetDefaultVatRateAsync()
    {
        // Returns decimal.MinValue rather than zero, so this default never equals a real zero
        // rate.
        return Task.FromResult(decimal.MinValue);
    }
}
