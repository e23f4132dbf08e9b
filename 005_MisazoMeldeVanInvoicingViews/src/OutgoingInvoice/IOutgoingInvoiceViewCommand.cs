/*
 * Defines the outgoing invoice view's command contract as an interface in which every member has a
 * default body, plus VismaExportResult, the two-case result of a Visma export. The defaults build
 * fresh child views, each with its own new command, and otherwise return neutral values: empty
 * lists and strings, false for access checks, null for a created invoice, InvoiceStoreResult.Error
 * for saves, and completed tasks for actions. An implementer overrides only the members it
 * supports, and every other member falls back to these answers.
 */
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;
using Misazo.MeldeVan.Invoicing.Views.Prognosis;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition;
using Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.TimeWork;
using View = Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

using Addition = Misazo.MeldeVan.Domain.Entities.Addition;

using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;

/// <summary>
/// Holds exactly one of Success or VismaExportErrors; callers branch with OneOf's Match or Switch,
/// or test IsT0 or IsT1 before casting.
/// </summary>
[GenerateOneOf]
public class VismaExportResult : OneOfBase<Success, VismaExportErrors>
{
    public VismaExportResult(OneOf<Success, VismaExportErrors> a) : base(a)
    {
    }

    /// <summary>
    /// Implicit conversions let a method return a Success or a VismaExportErrors value directly
    /// where a VismaExportResult is expected.
    /// </summary>
    public static implicit operator VismaExportResult(Success a) => new(a);
    /// <summary>
    /// Explicit casts read the matching slot; casting to the case that is not held throws, because
    /// OneOf's AsT0 and AsT1 throw InvalidOperationException on the wrong case.
    /// </summary>
    public static explicit operator Success(VismaExportResult a) => a.AsT0;

    public static implicit operator VismaExportResult(VismaExportErrors a) => new(a);
    public static explicit operator VismaExportErrors(VismaExportResult a) => a.AsT1;
}

[DelegatingContractImplementation]
public interface IOutgoingInvoiceViewCommand : ICommand
{
    /// <summary>
    /// Each call builds a new view with a new default command, so every caller gets a separate
    /// instance and nothing is shared between calls.
    /// </summary>
    IPostnrEditorView GetPostnrEditor() => new PostnrEditorView(new PostnrEditorViewCommand());
    /// <summary>
    /// The time-work and additional-work views each get their own LayoutManager over the same
    /// layout.txt name.
    /// </summary>
    ITimeWorkView GetTimeWorkView() => new TimeWorkView(new TimeWorkViewCommand(),
        new LayoutManager("layout.txt", new NoOpJsonSerializer()));

    View.IAddAdditWork GetAddAdditWork() =>
        new View.AddAdditWork(new LayoutManager("layout.txt", new NoOpJsonSerializer()),
            new View.AddAdditWorkCommand());

    IInvoicingPlanView GetInvoicingPlanView() => new InvoicingPlanView(new InvoicingPlanViewCommand());

    IPrognosisView GetPrognosisView() => new PrognosisView(new PrognosisViewCommand());
    IOutgoingInvoiceDocView GetDocumentsView() => new OutgoingInvoiceDocView(new OutgoingInvoiceDocViewCommand());

    IIncomingInvoiceByAdditionDocView GetIncomingDocumentsView() =>
        new IncomingInvoiceByAdditionDocView(new IncomingInvoiceByAdditionDocViewCommand());

    /// <summary>
    /// By default there are no disputed budgets: an empty array of pairs from a budget id to an
    /// optional int.
    /// </summary>
    Task<KeyValuePair<Guid, int?>[]> GetDisputedBudgetsAsync() =>
        Task.FromResult(Array.Empty<KeyValuePair<Guid, int?>>());

    Task<string> GetProjectCustomerNameAsync() => Task.FromResult(string.Empty);

    Task<List<Addition>> GetAdditionsAsync() => Task.FromResult(new List<Addition>());

    Task<List<OutgoingInvoice>> GetInvoicesAsync() => Task.FromResult(new List<OutgoingInvoice>());

    /// <summary>
    /// All three save defaults report InvoiceStoreResult.Error, so a command that does not override
    /// saving never reports a stored invoice, item or sub-item.
    /// </summary>
    Task<InvoiceStoreResult> SaveOutgoingInvoiceAsync(OutgoingInvoice invoice) =>
        Task.FromResult(InvoiceStoreResult.Error);

    Task<InvoiceStoreResult> SaveOutgoingInvoiceItemAsync(OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem) =>
        Task.FromResult(InvoiceStoreResult.Error);

    Task<InvoiceStoreResult> SaveOutgoingInvoiceSubItemAsync(OutgoingInvoice invoice, OutgoingInvoiceItem invoiceItem,
        OutgoingInvoiceSubItem invoiceSubItem) => Task.FromResult(InvoiceStoreResult.Error);

    Task LoadInvoiceItemsAsync(OutgoingInvoice invoice) => Task.CompletedTask;

    /// <summary>
    /// The default delete reports InvoiceDeleteResult.Nothing, with false as the second constructor
    /// argument.
    /// </summary>
    Task<DeleteOutgoingInvoiceResult> DeleteOutgoingInvoiceAsync(OutgoingInvoice invoice) =>
        Task.FromResult(new DeleteOutgoingInvoiceResult(InvoiceDeleteResult.Nothing, false));

    Task PrintInvoicesAsync(List<OutgoingInvoice> invoices, OutgoingInvoice selected, List<Timework> timeWorks,
     DateTime? from, DateTime? to, bool withNr) => Task.CompletedTask;

    /// <summary>
    /// Returns a null invoice by default, so callers must check for null before using the result;
    /// additionIds is optional and defaults to null.
    /// </summary>
    Task<OutgoingInvoice> CreateInvoiceAsync(OutgoingInvoiceType invoiceType, Guid[] additionIds = null) =>
        Task.FromResult((OutgoingInvoice)null);

    void ExportInvoiceToXml(OutgoingInvoice invoice)
    {
    }

    Task UpdateMeasurementsQuantitiesAsync(OutgoingInvoice invoice) => Task.CompletedTask;

    Task InvoiceMeasurementsQuantitiesAsync(OutgoingInvoice invoice) => Task.CompletedTask;

    Task<InvoiceStoreResult> UpdateOriginalQuantityAsync(OutgoingInvoice invoice,
        List<OutgoingInvoiceItem> invoiceItems, decimal percent) => Task.FromResult(InvoiceStoreResult.Error);

    Task<InvoiceStoreResult> UpdatePercentFromMetadataAsync(OutgoingInvoice invoice) =>
        Task.FromResult(InvoiceStoreResult.Error);

    /// <summary>
    /// Both permission checks default to false, reporting neither write access nor project export
    /// access.
    /// </summary>
    Task<bool> HasWriteAccessAsync() => Task.FromResult(false);
    Task<bool> HasProjectExportAccessAsync() => Task.FromResult(false);
    string GetMessagePrefix() => string.Empty;
    void ShowHelp(HelpChapters chapter)
    {
    }

    /// <summary>
    /// The empty collection expression gives a comparer over no budgets.
    /// </summary>
    Task<BudgetComparer> GetBudgetComparerAsync() => Task.FromResult(new BudgetComparer([]));

    Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

    Task UpdateIsCompletedAsync(OutgoingInvoiceItem[] invoiceItems, bool completed) => Task.CompletedTask;

    Task<string> GetUserNameByIdAsync(Guid? userId) => Task.FromResult(string.Empty);

    /// <summary>
    /// Unlike the store defaults, the Visma export default reports Success, and the status default
    /// is Unknown.
    /// </summary>
    Task<VismaExportResult> ExportToVismaAsync(OutgoingInvoice invoice) => Task.FromResult(new VismaExportResult(new Success()));
    
    Task<ServiceStatus>  GetVismaStatusAsync() => Task.FromResult(ServiceStatus.Unknown);

    /// <summary>
    /// The default attach wraps a new, empty OutgoingInvoiceDocument that is not built from the ids
    /// passed in.
    /// </summary>
    Task<AttachDocumentResult> AttachDocumentAsync(Guid outgoingInvoiceId, Guid documentId) =>
        Task.FromResult(new AttachDocumentResult(new OutgoingInvoiceDocument()));

    Task<IProjectCustomerDataView> GetProjectCustomerDataViewAsync() =>
        Task.FromResult<IProjectCustomerDataView>(
            new ProjectCustomerDataView(new ProjectCustomerDataViewCommand()));

    Task<List<OutgoingInvoiceSubItem>> GetInvoiceSubItemsAsync(OutgoingInvoiceItem invoiceItem) =>
        Task.FromResult(new List<OutgoingInvoiceSubItem>());

    Task<bool> HasProductionPlanAsync(Guid invoiceId) => Task.FromResult(false);

    Task InvoiceProductionPlanAsync(OutgoingInvoice invoice, DateTime dateTo) => Task.CompletedTask;

    /// <summary>
    /// Like the other view getters, this builds a fresh chat view with its own command on every
    /// call.
    /// </summary>
    IChatView GetChatView() => new ChatView(new ChatViewCommand());
}
