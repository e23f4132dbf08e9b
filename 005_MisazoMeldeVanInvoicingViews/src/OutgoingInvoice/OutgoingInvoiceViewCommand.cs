/*
 * Implements the outgoing-invoice view command by forwarding each operation to a delegate held in
 * a readonly field. The constructor takes one optional delegate per operation. Each argument left
 * null is replaced by the matching member of a private DefaultImplementation instance, so a caller
 * can override any subset and keep the defaults for the rest. After construction the delegates
 * never change, and each public member invokes its delegate with its arguments unchanged and hands
 * back the result. The only state shared between operations is the _impl instance that all default
 * delegates are bound to.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using ICommand = Misazo.MeldeVan.CompositeUI.Presentation.ICommand;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

using Addition = Misazo.MeldeVan.Domain.Entities.Addition;

/// <summary>
/// Satisfies both the invoicing command interface and the UI ICommand interface. Apart from the
/// delegate fields and _impl, the class keeps no data, so its behaviour is fixed entirely by what
/// the constructor selected.
/// </summary>
public class OutgoingInvoiceViewCommand : IOutgoingInvoiceViewCommand, ICommand
{
    /// <summary>
    /// Each readonly delegate field below backs the public member of the matching name. All of them
    /// are set once in the constructor and are non-null afterwards, because a null argument falls
    /// back to a method group conversion, which never yields a null delegate.
    /// </summary>
    private readonly Func<Misazo.MeldeVan.Module.Views.PostnrEditor.IPostnrEditorView> _getPostnrEditor;

    private readonly Func<Misazo.MeldeVan.Module.Views.TimeWork.ITimeWorkView> _getTimeWorkView;

    private readonly Func<Misazo.MeldeVan.Invoicing.Views.InvoicingPlan.IInvoicingPlanView> _getInvoicingPlanView;

    private readonly Func<Misazo.MeldeVan.Invoicing.Views.Prognosis.IPrognosisView> _getPrognosisView;

    private readonly Func<Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice.IOutgoingInvoiceDocView> _getDocumentsView;

    private readonly Func<Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition.IIncomingInvoiceByAdditionDocView> _getIncomingDocumentsView;

    private readonly Func<Misazo.MeldeVan.Invoicing.Views.AddAdditWork.IAddAdditWork> _getAddAdditWork;

    /// <summary>
    /// Results arrive as pairs of a Guid and a nullable int. The forwarding member does not inspect
    /// them, so a null int value reaches callers as it is.
    /// </summary>
    private readonly Func<Task<KeyValuePair<Guid, int?>[]>> _getDisputedBudgetsAsync;

    private readonly Func<Task<string>> _getProjectCustomerNameAsync;

    private readonly Func<Task<List<Addition>>> _getAdditionsAsync;

    private readonly Func<Task<List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>>> _getInvoicesAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<InvoiceStoreResult>> _saveOutgoingInvoiceAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, OutgoingInvoiceItem, Task<InvoiceStoreResult>> _saveOutgoingInvoiceItemAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, OutgoingInvoiceItem, OutgoingInvoiceSubItem, Task<InvoiceStoreResult>> _saveOutgoingInvoiceSubItemAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> _loadInvoiceItemsAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<DeleteOutgoingInvoiceResult>> _deleteOutgoingInvoiceAsync;

    /// <summary>
    /// The six parameters of this delegate map one to one, in the same order, onto the arguments of
    /// PrintInvoicesAsync. Reordering the type arguments here without also reordering the
    /// forwarding call would compile wherever the types match and silently swap values.
    /// </summary>
    private readonly Func<List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>, Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, List<Timework>, DateTime?, DateTime?, bool, Task> _printInvoicesAsync;

    /// <summary>
    /// The Guid array handed to CreateInvoiceAsync reaches this delegate as the same array
    /// reference. Changes the caller makes to it while the task runs are therefore visible to the
    /// delegate.
    /// </summary>
    private readonly Func<OutgoingInvoiceType, Guid[], Task<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> _createInvoiceAsync;

    /// <summary>
    /// This is an Action rather than a Func returning Task, so the XML export runs synchronously on
    /// the caller's thread and has no result to report.
    /// </summary>
    private readonly Action<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice> _exportInvoiceToXml;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> _updateMeasurementsQuantitiesAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> _invoiceMeasurementsQuantitiesAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, List<OutgoingInvoiceItem>, decimal, Task<InvoiceStoreResult>> _updateOriginalQuantityAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<InvoiceStoreResult>> _updatePercentFromMetadataAsync;

    private readonly Func<Task<bool>> _hasWriteAccessAsync;

    private readonly Func<Task<bool>> _hasProjectExportAccessAsync;

    /// <summary>
    /// This is the only plain Func returning a string. Its value is produced synchronously on each
    /// call and is not cached.
    /// </summary>
    private readonly Func<string> _getMessagePrefix;

    private readonly Action<HelpChapters> _showHelp;

    private readonly Func<Task<BudgetComparer>> _getBudgetComparerAsync;

    private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;

    private readonly Func<OutgoingInvoiceItem[], bool, Task> _updateIsCompletedAsync;

    private readonly Func<Guid?, Task<string>> _getUserNameByIdAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<VismaExportResult>> _exportToVismaAsync;

    private readonly Func<Task<ServiceStatus>> _getVismaStatusAsync;

    private readonly Func<Guid, Guid, Task<AttachDocumentResult>> _attachDocumentAsync;

    private readonly Func<Task<Misazo.MeldeVan.Module.Views.ProjectCustomerData.IProjectCustomerDataView>> _getProjectCustomerDataViewAsync;

    private readonly Func<OutgoingInvoiceItem, Task<List<OutgoingInvoiceSubItem>>> _getInvoiceSubItemsAsync;

    private readonly Func<Guid, Task<bool>> _hasProductionPlanAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, DateTime, Task> _invoiceProductionPlanAsync;

    private readonly Func<Misazo.MeldeVan.Module.Views.Chat.IChatView> _getChatView;

    /// <summary>
    /// The field initializer runs before the constructor body, so _impl already exists when the
    /// fallbacks below are bound to it. It is typed as the interface, and DefaultImplementation has
    /// an empty body, so the members reached through it come from the interfaces' own default
    /// bodies. Those default bodies are callable only through an interface-typed reference.
    /// </summary>
    private readonly IOutgoingInvoiceViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional and defaults to null, so callers can use named arguments to
    /// replace only some operations. For example, passing only getInvoicesAsync replaces just that
    /// delegate; the other thirty-seven parameters stay null and fall back to _impl.
    /// </summary>
    public OutgoingInvoiceViewCommand(
        Func<Misazo.MeldeVan.Module.Views.PostnrEditor.IPostnrEditorView> getPostnrEditor = null,
        Func<Misazo.MeldeVan.Module.Views.TimeWork.ITimeWorkView> getTimeWorkView = null,
        Func<Misazo.MeldeVan.Invoicing.Views.InvoicingPlan.IInvoicingPlanView> getInvoicingPlanView = null,
        Func<Misazo.MeldeVan.Invoicing.Views.Prognosis.IPrognosisView> getPrognosisView = null,
        Func<Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice.IOutgoingInvoiceDocView> getDocumentsView = null,
        Func<Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition.IIncomingInvoiceByAdditionDocView> getIncomingDocumentsView = null,
        Func<Misazo.MeldeVan.Invoicing.Views.AddAdditWork.IAddAdditWork> getAddAdditWork = null,
        Func<Task<KeyValuePair<Guid, int?>[]>> getDisputedBudgetsAsync = null,
        Func<Task<string>> getProjectCustomerNameAsync = null,
        Func<Task<List<Addition>>> getAdditionsAsync = null,
        Func<Task<List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>>> getInvoicesAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<InvoiceStoreResult>> saveOutgoingInvoiceAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, OutgoingInvoiceItem, Task<InvoiceStoreResult>> saveOutgoingInvoiceItemAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, OutgoingInvoiceItem, OutgoingInvoiceSubItem, Task<InvoiceStoreResult>> saveOutgoingInvoiceSubItemAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> loadInvoiceItemsAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<DeleteOutgoingInvoiceResult>> deleteOutgoingInvoiceAsync = null,
        Func<List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>, Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, List<Timework>, DateTime?, DateTime?, bool, Task> printInvoicesAsync = null,
        Func<OutgoingInvoiceType, Guid[], Task<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> createInvoiceAsync = null,
        Action<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice> exportInvoiceToXml = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> updateMeasurementsQuantitiesAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task> invoiceMeasurementsQuantitiesAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, List<OutgoingInvoiceItem>, decimal, Task<InvoiceStoreResult>> updateOriginalQuantityAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<InvoiceStoreResult>> updatePercentFromMetadataAsync = null,
        Func<Task<bool>> hasWriteAccessAsync = null,
        Func<Task<bool>> hasProjectExportAccessAsync = null,
        Func<string> getMessagePrefix = null,
        Action<HelpChapters> showHelp = null,
        Func<Task<BudgetComparer>> getBudgetComparerAsync = null,
        Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
        Func<OutgoingInvoiceItem[], bool, Task> updateIsCompletedAsync = null,
        Func<Guid?, Task<string>> getUserNameByIdAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, Task<VismaExportResult>> exportToVismaAsync = null,
        Func<Task<ServiceStatus>> getVismaStatusAsync = null,
        Func<Guid, Guid, Task<AttachDocumentResult>> attachDocumentAsync = null,
        Func<Task<Misazo.MeldeVan.Module.Views.ProjectCustomerData.IProjectCustomerDataView>> getProjectCustomerDataViewAsync = null,
        Func<OutgoingInvoiceItem, Task<List<OutgoingInvoiceSubItem>>> getInvoiceSubItemsAsync = null,
        Func<Guid, Task<bool>> hasProductionPlanAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice, DateTime, Task> invoiceProductionPlanAsync = null,
        Func<Misazo.MeldeVan.Module.Views.Chat.IChatView> getChatView = null)
    {
        // Each line keeps the argument when it is non-null and otherwise binds a delegate to the
        // default member on _impl. The delegates are bound here, once per instance, so changing
        // behaviour later requires constructing a new command.
        _getPostnrEditor = getPostnrEditor ?? _impl.GetPostnrEditor;
        _getTimeWorkView = getTimeWorkView ?? _impl.GetTimeWorkView;
        _getInvoicingPlanView = getInvoicingPlanView ?? _impl.GetInvoicingPlanView;
        _getPrognosisView = getPrognosisView ?? _impl.GetPrognosisView;
        _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
        _getIncomingDocumentsView = getIncomingDocumentsView ?? _impl.GetIncomingDocumentsView;
        _getAddAdditWork = getAddAdditWork ?? _impl.GetAddAdditWork;
        // The method group on the right must convert to the field's delegate type. A change to the
        // interface member's signature therefore breaks the matching field, parameter and
        // assignment together, and all three must be kept in step.
        _getDisputedBudgetsAsync = getDisputedBudgetsAsync ?? _impl.GetDisputedBudgetsAsync;
        _getProjectCustomerNameAsync = getProjectCustomerNameAsync ?? _impl.GetProjectCustomerNameAsync;
        _getAdditionsAsync = getAdditionsAsync ?? _impl.GetAdditionsAsync;
        _getInvoicesAsync = getInvoicesAsync ?? _impl.GetInvoicesAsync;
        _saveOutgoingInvoiceAsync = saveOutgoingInvoiceAsync ?? _impl.SaveOutgoingInvoiceAsync;
        _saveOutgoingInvoiceItemAsync = saveOutgoingInvoiceItemAsync ?? _impl.SaveOutgoingInvoiceItemAsync;
        _saveOutgoingInvoiceSubItemAsync = saveOutgoingInvoiceSubItemAsync ?? _impl.SaveOutgoingInvoiceSubItemAsync;
        _loadInvoiceItemsAsync = loadInvoiceItemsAsync ?? _impl.LoadInvoiceItemsAsync;
        _deleteOutgoingInvoiceAsync = deleteOutgoingInvoiceAsync ?? _impl.DeleteOutgoingInvoiceAsync;
        _printInvoicesAsync = printInvoicesAsync ?? _impl.PrintInvoicesAsync;
        _createInvoiceAsync = createInvoiceAsync ?? _impl.CreateInvoiceAsync;
        // The fallback for the void XML export converts to an Action, which matches the field type
        // declared for it.
        _exportInvoiceToXml = exportInvoiceToXml ?? _impl.ExportInvoiceToXml;
        _updateMeasurementsQuantitiesAsync = updateMeasurementsQuantitiesAsync ?? _impl.UpdateMeasurementsQuantitiesAsync;
        _invoiceMeasurementsQuantitiesAsync = invoiceMeasurementsQuantitiesAsync ?? _impl.InvoiceMeasurementsQuantitiesAsync;
        _updateOriginalQuantityAsync = updateOriginalQuantityAsync ?? _impl.UpdateOriginalQuantityAsync;
        _updatePercentFromMetadataAsync = updatePercentFromMetadataAsync ?? _impl.UpdatePercentFromMetadataAsync;
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _hasProjectExportAccessAsync = hasProjectExportAccessAsync ?? _impl.HasProjectExportAccessAsync;
        _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getBudgetComparerAsync = getBudgetComparerAsync ?? _impl.GetBudgetComparerAsync;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        _updateIsCompletedAsync = updateIsCompletedAsync ?? _impl.UpdateIsCompletedAsync;
        _getUserNameByIdAsync = getUserNameByIdAsync ?? _impl.GetUserNameByIdAsync;
        _exportToVismaAsync = exportToVismaAsync ?? _impl.ExportToVismaAsync;
        _getVismaStatusAsync = getVismaStatusAsync ?? _impl.GetVismaStatusAsync;
        _attachDocumentAsync = attachDocumentAsync ?? _impl.AttachDocumentAsync;
        _getProjectCustomerDataViewAsync = getProjectCustomerDataViewAsync ?? _impl.GetProjectCustomerDataViewAsync;
        _getInvoiceSubItemsAsync = getInvoiceSubItemsAsync ?? _impl.GetInvoiceSubItemsAsync;
        _hasProductionPlanAsync = hasProductionPlanAsync ?? _impl.HasProductionPlanAsync;
        _invoiceProductionPlanAsync = invoiceProductionPlanAsync ?? _impl.InvoiceProductionPlanAsync;
        // The order of these assignments does not matter. Each one reads only its own argument and
        // _impl, and none depends on a field set earlier.
        _getChatView = getChatView ?? _impl.GetChatView;
    }

    /// <summary>
    /// Returns whatever the delegate produces. Whether repeated calls yield a fresh view or the
    /// same one is decided entirely by the delegate.
    /// </summary>
    public Misazo.MeldeVan.Module.Views.PostnrEditor.IPostnrEditorView GetPostnrEditor()
    {
        return _getPostnrEditor();
    }

    public Misazo.MeldeVan.Module.Views.TimeWork.ITimeWorkView GetTimeWorkView()
    {
        return _getTimeWorkView();
    }

    public Misazo.MeldeVan.Invoicing.Views.InvoicingPlan.IInvoicingPlanView GetInvoicingPlanView()
    {
        return _getInvoicingPlanView();
    }

    public Misazo.MeldeVan.Invoicing.Views.Prognosis.IPrognosisView GetPrognosisView()
    {
        return _getPrognosisView();
    }

    public Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice.IOutgoingInvoiceDocView GetDocumentsView()
    {
        return _getDocumentsView();
    }

    public Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition.IIncomingInvoiceByAdditionDocView GetIncomingDocumentsView()
    {
        return _getIncomingDocumentsView();
    }

    public Misazo.MeldeVan.Invoicing.Views.AddAdditWork.IAddAdditWork GetAddAdditWork()
    {
        return _getAddAdditWork();
    }

    /// <summary>
    /// Task-returning members hand back the delegate's task directly instead of awaiting it. An
    /// exception thrown synchronously by the delegate therefore surfaces at this call rather than
    /// inside the returned task.
    /// </summary>
    public Task<KeyValuePair<Guid, int?>[]> GetDisputedBudgetsAsync()
    {
        return _getDisputedBudgetsAsync();
    }

    public Task<string> GetProjectCustomerNameAsync()
    {
        return _getProjectCustomerNameAsync();
    }

    public Task<List<Addition>> GetAdditionsAsync()
    {
        return _getAdditionsAsync();
    }

    public Task<List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> GetInvoicesAsync()
    {
        return _getInvoicesAsync();
    }

    /// <summary>
    /// The invoice is passed straight through, and the store result from the delegate is returned
    /// without being examined or translated.
    /// </summary>
    public Task<InvoiceStoreResult> SaveOutgoingInvoiceAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _saveOutgoingInvoiceAsync(invoice);
    }

    /// <summary>
    /// The invoice and the item are forwarded together, in that order, so the delegate receives the
    /// item alongside the invoice it is saved under.
    /// </summary>
    public Task<InvoiceStoreResult> SaveOutgoingInvoiceItemAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem)
    {
        return _saveOutgoingInvoiceItemAsync(invoice, invoiceItem);
    }

    /// <summary>
    /// Forwards the invoice, the item and the sub-item in that fixed order. The three arguments
    /// have different types, so a mix-up between them fails at compile time rather than at run
    /// time.
    /// </summary>
    public Task<InvoiceStoreResult> SaveOutgoingInvoiceSubItemAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem, OutgoingInvoiceSubItem invoiceSubItem)
    {
        return _saveOutgoingInvoiceSubItemAsync(invoice, invoiceItem, invoiceSubItem);
    }

    /// <summary>
    /// The returned Task carries no value. Any loaded items can reach the caller only through
    /// whatever the delegate does with the invoice argument.
    /// </summary>
    public Task LoadInvoiceItemsAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _loadInvoiceItemsAsync(invoice);
    }

    /// <summary>
    /// The delete result comes from the delegate unchanged. This class adds no check before removal
    /// and no clean-up after it.
    /// </summary>
    public Task<DeleteOutgoingInvoiceResult> DeleteOutgoingInvoiceAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _deleteOutgoingInvoiceAsync(invoice);
    }

    /// <summary>
    /// The nullable from and to bounds and the withNr flag are passed as they are. A null bound
    /// reaches the delegate as null, and how it is treated depends entirely on that delegate.
    /// </summary>
    public Task PrintInvoicesAsync(List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice> invoices, Misazo.MeldeVan.Domain.Entities.OutgoingInvoice selected, List<Timework> timeWorks, DateTime? from, DateTime? to, bool withNr)
    {
        return _printInvoicesAsync(invoices, selected, timeWorks, from, to, withNr);
    }

    /// <summary>
    /// The invoice type and the addition ids are forwarded untouched. A null or empty array is not
    /// checked here and goes straight to the delegate.
    /// </summary>
    public Task<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice> CreateInvoiceAsync(OutgoingInvoiceType invoiceType, Guid[] additionIds)
    {
        return _createInvoiceAsync(invoiceType, additionIds);
    }

    /// <summary>
    /// Runs synchronously and returns nothing. Any failure in the export surfaces only as an
    /// exception thrown from this call.
    /// </summary>
    public void ExportInvoiceToXml(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        _exportInvoiceToXml(invoice);
    }

    public Task UpdateMeasurementsQuantitiesAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _updateMeasurementsQuantitiesAsync(invoice);
    }

    public Task InvoiceMeasurementsQuantitiesAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _invoiceMeasurementsQuantitiesAsync(invoice);
    }

    /// <summary>
    /// The percent value is not range-checked here. Any decimal, including zero or a negative
    /// value, reaches the delegate along with the item list.
    /// </summary>
    public Task<InvoiceStoreResult> UpdateOriginalQuantityAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice, List<OutgoingInvoiceItem> invoiceItems, decimal percent)
    {
        return _updateOriginalQuantityAsync(invoice, invoiceItems, percent);
    }

    /// <summary>
    /// Only the invoice is passed. Any percentage data this operation uses must come from the
    /// invoice or from the delegate itself.
    /// </summary>
    public Task<InvoiceStoreResult> UpdatePercentFromMetadataAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _updatePercentFromMetadataAsync(invoice);
    }

    /// <summary>
    /// Access checks are not cached. Every call invokes the delegate again, so the answer can
    /// change between calls if the delegate's source changes.
    /// </summary>
    public Task<bool> HasWriteAccessAsync()
    {
        return _hasWriteAccessAsync();
    }

    public Task<bool> HasProjectExportAccessAsync()
    {
        return _hasProjectExportAccessAsync();
    }

    /// <summary>
    /// Synchronous, unlike most members here. The prefix string is produced fresh by the delegate
    /// on each call.
    /// </summary>
    public string GetMessagePrefix()
    {
        return _getMessagePrefix();
    }

    /// <summary>
    /// The help chapter value is forwarded unchanged, and nothing is returned to the caller.
    /// </summary>
    public void ShowHelp(HelpChapters chapter)
    {
        _showHelp(chapter);
    }

    public Task<BudgetComparer> GetBudgetComparerAsync()
    {
        return _getBudgetComparerAsync();
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return _getCustomReportsAsync();
    }

    /// <summary>
    /// The item array and the completed flag go through unchanged. A null or empty array is not
    /// guarded here, so its handling depends on the delegate.
    /// </summary>
    public Task UpdateIsCompletedAsync(OutgoingInvoiceItem[] invoiceItems, bool completed)
    {
        return _updateIsCompletedAsync(invoiceItems, completed);
    }

    /// <summary>
    /// Accepts a null id and passes it on as null. What name, if any, comes back for it is decided
    /// by the delegate.
    /// </summary>
    public Task<string> GetUserNameByIdAsync(Guid? userId)
    {
        return _getUserNameByIdAsync(userId);
    }

    /// <summary>
    /// Returns the delegate's export result as is. This class does not retry, log or interpret a
    /// failed export.
    /// </summary>
    public Task<VismaExportResult> ExportToVismaAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice)
    {
        return _exportToVismaAsync(invoice);
    }

    /// <summary>
    /// Takes no arguments, so any status it reports must come from the delegate's own source.
    /// </summary>
    public Task<ServiceStatus> GetVismaStatusAsync()
    {
        return _getVismaStatusAsync();
    }

    /// <summary>
    /// Both parameters are Guids, so swapping the invoice id and the document id would still
    /// compile. The forwarding keeps the order: invoice id first, then document id.
    /// </summary>
    public Task<AttachDocumentResult> AttachDocumentAsync(Guid outgoingInvoiceId, Guid documentId)
    {
        return _attachDocumentAsync(outgoingInvoiceId, documentId);
    }

    /// <summary>
    /// Unlike the other view getters, this one is asynchronous, so callers must await the task to
    /// receive the view.
    /// </summary>
    public Task<Misazo.MeldeVan.Module.Views.ProjectCustomerData.IProjectCustomerDataView> GetProjectCustomerDataViewAsync()
    {
        return _getProjectCustomerDataViewAsync();
    }

    /// <summary>
    /// The sub-items are fetched for the single item passed in, and the list that comes back is
    /// returned unchanged.
    /// </summary>
    public Task<List<OutgoingInvoiceSubItem>> GetInvoiceSubItemsAsync(OutgoingInvoiceItem invoiceItem)
    {
        return _getInvoiceSubItemsAsync(invoiceItem);
    }

    /// <summary>
    /// Forwards only the invoice id, not the invoice object, so the delegate must resolve
    /// everything else it needs from that id alone.
    /// </summary>
    public Task<bool> HasProductionPlanAsync(Guid invoiceId)
    {
        return _hasProductionPlanAsync(invoiceId);
    }

    /// <summary>
    /// The cut-off date is forwarded as a non-nullable DateTime. Unlike the print bounds, it cannot
    /// be absent.
    /// </summary>
    public Task InvoiceProductionPlanAsync(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice invoice, DateTime dateTo)
    {
        return _invoiceProductionPlanAsync(invoice, dateTo);
    }

    /// <summary>
    /// Like the other synchronous view getters, this returns the delegate's view directly with no
    /// wrapping.
    /// </summary>
    public Misazo.MeldeVan.Module.Views.Chat.IChatView GetChatView()
    {
        return _getChatView();
    }

    /// <summary>
    /// The class body is empty. It exists only to give _impl a concrete instance whose interface
    /// members supply every fallback the constructor binds.
    /// </summary>
    private class DefaultImplementation : IOutgoingInvoiceViewCommand, ICommand
    {
    }
}
