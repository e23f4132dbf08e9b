/*
 * Turns a set of optional delegates into a complete ISubcontractorViewCommand, so callers can
 * supply only the behaviours they need as lambdas. The constructor takes one delegate per
 * interface member. Each private field holds either the supplied delegate or, when none was given,
 * the interface's own default body, reached through a private empty class. Every public method
 * just invokes its field, so behaviour is fixed when the object is built. There is no required
 * call order, and no state beyond the twenty-eight readonly fields.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Budgeting.Views.PriceRequest;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.Tender;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.OpenApi;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor;

/// <summary>
/// Every parameter is optional and nullable, and null means "keep the interface default". For
/// example, new SubcontractorViewCommand(hasWriteAccessAsync: () =&gt; Task.FromResult(true))
/// replaces only the write-access check and leaves the other twenty-seven members on their
/// defaults.
/// </summary>
public class SubcontractorViewCommand(
    Func<Task<bool>>? hasWriteAccessAsync = default,
    Func<IOffersView>? getOffersView = default,
    Func<IChangedPostsView>? getChangedPostsView = default,
    Func<IEvaluationView>? getEvaluationView = default,
    Func<ICreateCustomerView>? getCreateCustomerView = default,
    Func<ITenderDocView>? getDocumentsView = default,
    Func<Tender, Domain.Entities.Subcontractor, Guid[], Task>? printAsync = default,
    Func<Domain.Entities.Text, Task>? saveTextAsync = default,
    Func<Tender, Task>? saveTenderAsync = default,
    Func<Worker, Task>? saveWorkerAsync = default,
    Func<Tender, Task>? selectedTenderChangedAsync = default,
    Func<Domain.Entities.Subcontractor, Task>? saveSubcontractorAsync = default,
    Func<Domain.Entities.Subcontractor, Task<bool>>? subcontractorHasCalculationsAsync = default,
    Func<Domain.Entities.Subcontractor, Task>? deleteSubcontractorAsync = default,
    Func<Tender, Task<DeletingResult>>? removePriceRequestAsync = default,
    Func<Tender, Task<Tender>>? reloadTenderAsync = default,
    Func<List<Domain.Entities.Subcontractor>, Tender, IPriceRequestView>? getPriceRequestView = default,
    Action<HelpChapters>? showHelp = default,
    Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = default,
    Func<ICustomerList>? getCustomerList = default,
    Func<Task<List<Worker>>>? getWorkersAsync = default,
    Func<Task<List<Tender>>>? getTendersAsync = default,
    Func<Task<List<Addition>>>? getTenderAdditionsAsync = default,
    Func<Task<IOpenApiSchema>>? getTenderUserSchemaAsync = default,
    Func<Task<IOpenApiSchema>>? getSubcontractorUserSchemaAsync = default,
    Func<List<Tender>, Task>? validateTendersAsync = default,
    Func<IEditCustomerContactPersonView>? getEditCustomerContactPersonView = default,
    Func<Customer, Task>? newCustomerContactPersonAsync = default)
    : ISubcontractorViewCommand
{
    // The ?? is evaluated once, at construction, so a delegate cannot be swapped afterwards. The
    // cast is required because a default interface member can only be called through the interface
    // type, not through the implementing class. The method group then becomes a delegate bound to
    // that DefaultImplementation instance. Each field creates its own instance, so no two
    // fallbacks share an object.
    private readonly Func<Task<bool>> _hasWriteAccessAsync = hasWriteAccessAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).HasWriteAccessAsync;
    private readonly Func<IOffersView> _getOffersView = getOffersView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetOffersView;
    private readonly Func<IChangedPostsView> _getChangedPostsView = getChangedPostsView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetChangedPostsView;
    private readonly Func<IEvaluationView> _getEvaluationView = getEvaluationView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetEvaluationView;
    private readonly Func<ICreateCustomerView> _getCreateCustomerView = getCreateCustomerView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetCreateCustomerView;
    private readonly Func<ITenderDocView> _getDocumentsView = getDocumentsView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetDocumentsView;
    // Print takes three inputs, so its field is a three-argument Func ending in Task, matching the
    // method's signature order.
    private readonly Func<Tender, Domain.Entities.Subcontractor, Guid[], Task> _printAsync = printAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).PrintAsync;
    private readonly Func<Domain.Entities.Text, Task> _saveTextAsync = saveTextAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SaveTextAsync;
    private readonly Func<Tender, Task> _saveTenderAsync = saveTenderAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SaveTenderAsync;
    private readonly Func<Worker, Task> _saveWorkerAsync = saveWorkerAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SaveWorkerAsync;
    private readonly Func<Tender, Task> _selectedTenderChangedAsync = selectedTenderChangedAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SelectedTenderChangedAsync;
    private readonly Func<Domain.Entities.Subcontractor, Task> _saveSubcontractorAsync = saveSubcontractorAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SaveSubcontractorAsync;
    private readonly Func<Domain.Entities.Subcontractor, Task<bool>> _subcontractorHasCalculationsAsync = subcontractorHasCalculationsAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).SubcontractorHasCalculationsAsync;
    private readonly Func<Domain.Entities.Subcontractor, Task> _deleteSubcontractorAsync = deleteSubcontractorAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).DeleteSubcontractorAsync;
    private readonly Func<Tender, Task<DeletingResult>> _removePriceRequestAsync = removePriceRequestAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).RemovePriceRequestAsync;
    private readonly Func<Tender, Task<Tender>> _reloadTenderAsync = reloadTenderAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).ReloadTenderAsync;
    private readonly Func<List<Domain.Entities.Subcontractor>, Tender, IPriceRequestView> _getPriceRequestView = getPriceRequestView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetPriceRequestView;
    // Help display returns nothing, so this field is an Action rather than a Func.
    private readonly Action<HelpChapters> _showHelp = showHelp ?? ((ISubcontractorViewCommand)new DefaultImplementation()).ShowHelp;
    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync = getCustomReportsAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetCustomReportsAsync;
    private readonly Func<ICustomerList> _getCustomerList = getCustomerList ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetCustomerList;
    // The three list getters below use the same pattern: a default is used only when the matching
    // parameter was null.
    private readonly Func<Task<List<Worker>>> _getWorkersAsync = getWorkersAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetWorkersAsync;
    private readonly Func<Task<List<Tender>>> _getTendersAsync = getTendersAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetTendersAsync;
    private readonly Func<Task<List<Addition>>> _getTenderAdditionsAsync = getTenderAdditionsAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetTenderAdditionsAsync;
    private readonly Func<Task<IOpenApiSchema>> _getTenderUserSchemaAsync = getTenderUserSchemaAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetTenderUserSchemaAsync;
    private readonly Func<Task<IOpenApiSchema>> _getSubcontractorUserSchemaAsync = getSubcontractorUserSchemaAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetSubcontractorUserSchemaAsync;
    private readonly Func<List<Tender>, Task> _validateTendersAsync = validateTendersAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).ValidateTendersAsync;
    private readonly Func<IEditCustomerContactPersonView> _getEditCustomerContactPersonView = getEditCustomerContactPersonView ?? ((ISubcontractorViewCommand)new DefaultImplementation()).GetEditCustomerContactPersonView;
    private readonly Func<Customer, Task> _newCustomerContactPersonAsync = newCustomerContactPersonAsync ?? ((ISubcontractorViewCommand)new DefaultImplementation()).NewCustomerContactPersonAsync;

    // Each public member passes its arguments unchanged to the matching field and returns the
    // result as is. There is no checking, caching or exception handling here, so an exception
    // thrown or a faulted task returned by a supplied delegate reaches the caller directly.
    public Task<bool> HasWriteAccessAsync() { return _hasWriteAccessAsync(); }

    // The view factories are called on every request, so whether the same view or a new one comes
    // back depends entirely on the supplied delegate.
    public IOffersView GetOffersView() { return _getOffersView(); }

    public IChangedPostsView GetChangedPostsView() { return _getChangedPostsView(); }

    public IEvaluationView GetEvaluationView() { return _getEvaluationView(); }

    public ICreateCustomerView GetCreateCustomerView() { return _getCreateCustomerView(); }

    public ITenderDocView GetDocumentsView() { return _getDocumentsView(); }

    // The revision keys array is handed over unchanged; an empty array reaches the delegate as an
    // empty array.
    public Task PrintAsync(Tender tender, Domain.Entities.Subcontractor subcontractor, Guid[] revisionKeys) { return _printAsync(tender, subcontractor, revisionKeys); }

    public Task SaveTextAsync(Domain.Entities.Text text) { return _saveTextAsync(text); }

    public Task SaveTenderAsync(Tender tender) { return _saveTenderAsync(tender); }
    public Task SaveWorkerAsync(Worker worker) { return _saveWorkerAsync(worker); }

    public Task SelectedTenderChangedAsync(Tender tender) { return _selectedTenderChangedAsync(tender); }

    public Task SaveSubcontractorAsync(Domain.Entities.Subcontractor subcontractor) { return _saveSubcontractorAsync(subcontractor); }

    public Task<bool> SubcontractorHasCalculationsAsync(Domain.Entities.Subcontractor subcontractor) { return _subcontractorHasCalculationsAsync(subcontractor); }

    public Task DeleteSubcontractorAsync(Domain.Entities.Subcontractor subcontractor) { return _deleteSubcontractorAsync(subcontractor); }

    public Task<DeletingResult> RemovePriceRequestAsync(Tender tender) { return _removePriceRequestAsync(tender); }

    // The reloaded tender is whatever the delegate returns; this method does not compare it with
    // the argument.
    public Task<Tender> ReloadTenderAsync(Tender tender) { return _reloadTenderAsync(tender); }

    public IPriceRequestView GetPriceRequestView(List<Domain.Entities.Subcontractor> subcontractors, Tender tender) { return _getPriceRequestView(subcontractors, tender); }
    // This is synchronous, so it returns only when the supplied action has returned.
    public void ShowHelp(HelpChapters chapter) { _showHelp(chapter); }
    public Task<List<ICustomReportSource>> GetCustomReportsAsync() { return _getCustomReportsAsync(); }
    public ICustomerList GetCustomerList() { return _getCustomerList(); }

    public Task<List<Worker>> GetWorkersAsync() { return _getWorkersAsync(); }
    // The list is returned without copying, so caller and supplier hold the same list instance.
    public Task<List<Tender>> GetTendersAsync() { return _getTendersAsync(); }
    public Task<List<Addition>> GetTenderAdditionsAsync() { return _getTenderAdditionsAsync(); }

    // Both schema getters return whatever schema the delegate produces, unchanged.
    public Task<IOpenApiSchema> GetTenderUserSchemaAsync() { return _getTenderUserSchemaAsync(); }
    public Task<IOpenApiSchema> GetSubcontractorUserSchemaAsync() { return _getSubcontractorUserSchemaAsync(); }
    public Task ValidateTendersAsync(List<Tender> tenders) { return _validateTendersAsync(tenders); }
    public IEditCustomerContactPersonView GetEditCustomerContactPersonView() { return _getEditCustomerContactPersonView(); }
    // The customer is passed straight through, and the returned task completes when the delegate's
    // task does.
    public Task NewCustomerContactPersonAsync(Customer customer) { return _newCustomerContactPersonAsync(customer); }

    // Has no members of its own, so it compiles only because every member of
    // ISubcontractorViewCommand has a default body. It exists so those bodies can be reached as
    // delegates in the field initialisers above. A member added to the interface without a default
    // body would stop this class compiling. A member added with one would not be overridable here
    // until it gets its own parameter, field and forwarding method.
    private class DefaultImplementation : ISubcontractorViewCommand
    {
    }
}
