/*
 * Implements the addition-view command interface as a set of swappable delegates. Each interface
 * member forwards to a readonly delegate field. The constructor fills each field with either a
 * caller-supplied delegate or the matching member of a private default implementation. A caller
 * can therefore replace any subset of behaviours with named constructor arguments and keep the
 * rest. Members share no state beyond the delegates fixed at construction, and no call order is
 * required.
 */
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Budgeting.Views.Measurement;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Invoicing.Views.Addition.IncomingInvoiceList;
using Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec;
using Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;
using Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;
using Misazo.MeldeVan.Invoicing.Views.Addition.Regular;
using Misazo.MeldeVan.Invoicing.Views.Addition.Simple;
using Misazo.MeldeVan.Module.Views.Budgeting;
using Misazo.MeldeVan.Module.Views.Documents.Addition;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.TimeWork;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

using Entities = Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Adds no logic of its own: every public member is a single delegate invocation, so results,
/// exceptions and side effects come entirely from whichever delegate was chosen at construction.
/// </summary>
public class AdditionViewCommand : IAdditionViewCommand
{
    /// <summary>
    /// Typed as the interface rather than as DefaultImplementation because default interface
    /// members can only be called through an interface reference. The field initializer runs before
    /// the constructor body, so _impl is already set when its method groups are bound below.
    /// </summary>
    private readonly IAdditionViewCommand _impl = new DefaultImplementation();
    /// <summary>
    /// Declared nullable to match the nullable constructor parameters, but the constructor gives
    /// every field a non-null delegate, since a method group conversion never yields null. That is
    /// why each forwarding method uses the null-forgiving operator.
    /// </summary>
    private readonly Func<Task<bool>>? _hasWriteAccessAsync;
    private readonly Func<Task<List<ContractStandard>>>? _getContractStandardsAsync;
    private readonly Func<Task<List<AdditionGroup>>>? _getAdditionGroupsAsync;
    private readonly Func<Task<IOpenApiSchema>>? _getUserDefinedSchemaAsync;
    private readonly Func<Task<IReadonlyProject>>? _getProjectAsync;
    private readonly Func<Task<List<Entities.Addition>>>? _getAdditionsAsync;
    private readonly Func<Task<bool>>? _hasWrongAdditionsAsync;
    private readonly Func<Entities.Addition, Task<SaveAdditionResult>>? _saveAdditionAsync;
    /// <summary>
    /// Both list parameters share one type, so a delegate that reads them in the wrong order still
    /// compiles; DeleteAdditionsAsync passes the additions to delete first, then the full list.
    /// </summary>
    private readonly Func<List<Entities.Addition>, List<Entities.Addition>, Task<DeleteResult>>? _deleteAdditionsAsync;
    private readonly Action<List<Entities.Addition>, Entities.Addition>? _print;
    /// <summary>
    /// Source and target share a type, so the compiler does not check their order; the bool is the
    /// copyDocs flag that CopyAsync forwards last.
    /// </summary>
    private readonly Func<Entities.Addition, Entities.Addition, bool, Task<Entities.Addition>>? _copyAsync;
    private readonly Func<AdditionType, Task<int>>? _getAdditionNumberAsync;
    private readonly Func<List<Entities.Addition>, Task>? _setAdditionInvoicesAsync;
    private readonly Func<Entities.Addition, Task<bool>>? _isAdditionInvoicedAsync;
    private readonly Func<IAdditionDocView>? _getDocumentsView;
    private readonly Func<ITimeWorkView>? _getTimeWorkView;
    private readonly Func<AdditionSpec, INsCostSpecView>? _getNsCostSpecView;
    private readonly Func<AdditionSpec, List<AdditionGroup>, INsGeneralView>? _getNsGeneralView;
    private readonly Func<AdditionSpec, INsNotificationView>? _getNsNotificationView;
    private readonly Func<List<AdditionGroup>, IRegularView>? _getRegularView;
    private readonly Func<ISimpleView>? _getSimpleView;
    private readonly Func<IBudgetView>? _getBudgetView;
    private readonly Func<Guid?, IMeasurementView>? _getMeasurementView;
    private readonly Func<Guid?, IIncomingInvoiceListView>? _getIncomingInvoiceListView;
    private readonly Func<Entities.Addition, IProjectCustomerDataView>? _getContactsView;
    private readonly Func<Task<AdditionType>>? _getDefaultAdditionTypeAsync;
    private readonly Action<HelpChapters>? _showHelp;
    private readonly Func<Entities.Addition[], Task>? _fillAdditionWithBudgetDataAsync;
    private readonly Func<Task<List<ICustomReportSource>>>? _getCustomReportsAsync;
    private readonly Func<AdditionSpec, string, string, AdditionType, Task<Entities.Addition>>? _createAsync;
    private readonly Func<List<Entities.Addition>,Task<HashSet<Guid>>>? _getAdditionsWithConnectedChangesAsync;
    private readonly Func<Entities.Addition, string>? _getContractLink;
    private readonly Func<Task>? _resetProjectContractTypeAsync;
    private readonly Func<Guid,Task<bool>>? _isConnectedAdditionAsync;
    private readonly Func<Task>? _printWrongAdditionAsync;
    private readonly Func<Task<List<BudgetNoteRecipient>>>? _getUnreadNotesAsync;

    /// <summary>
    /// Every parameter defaults to null, so callers usually pass named arguments for the few
    /// members they replace. Example: new AdditionViewCommand(hasWriteAccessAsync: () =&gt;
    /// Task.FromResult(false)) makes HasWriteAccessAsync yield false, while every other member
    /// keeps the default behaviour. A new interface member needs a field, a parameter, an
    /// assignment and a forwarding method here before it can be replaced this way.
    /// </summary>
    public AdditionViewCommand(
        Func<Task<bool>>? hasWriteAccessAsync = null,
        Func<Task<List<ContractStandard>>>? getContractStandardsAsync = null,
        Func<Task<List<AdditionGroup>>>? getAdditionGroupsAsync = null,
        Func<Task<IOpenApiSchema>>? getUserDefinedSchemaAsync = null,
        Func<Task<IReadonlyProject>>? getProjectAsync = null,
        Func<Task<List<Entities.Addition>>>? getAdditionsAsync = null,
        Func<Task<bool>>? hasWrongAdditionsAsync = null,
        Func<Entities.Addition, Task<SaveAdditionResult>>? saveAdditionAsync = null,
        Func<List<Entities.Addition>, List<Entities.Addition>, Task<DeleteResult>>? deleteAdditionsAsync = null,
        Action<List<Entities.Addition>, Entities.Addition>? print = null,
        Func<Entities.Addition, Entities.Addition, bool, Task<Entities.Addition>>? copyAsync = null,
        Func<AdditionType, Task<int>>? getAdditionNumberAsync = null,
        Func<List<Entities.Addition>, Task>? setAdditionInvoicesAsync = null,
        Func<Entities.Addition, Task<bool>>? isAdditionInvoicedAsync = null,
        Func<IAdditionDocView>? getDocumentsView = null,
        Func<ITimeWorkView>? getTimeWorkView = null,
        Func<AdditionSpec, INsCostSpecView>? getNsCostSpecView = null,
        Func<AdditionSpec, List<AdditionGroup>, INsGeneralView>? getNsGeneralView = null,
        Func<AdditionSpec, INsNotificationView>? getNsNotificationView = null,
        Func<List<AdditionGroup>, IRegularView>? getRegularView = null,
        Func<ISimpleView>? getSimpleView = null,
        Func<IBudgetView>? getBudgetView = null,
        Func<Guid?, IMeasurementView>? getMeasurementView = null,
        Func<Guid?, IIncomingInvoiceListView>? getIncomingInvoiceListView = null,
        Func<Entities.Addition, IProjectCustomerDataView>? getContactsView = null,
        Func<Task<AdditionType>>? getDefaultAdditionTypeAsync = null,
        Action<HelpChapters>? showHelp = null,
        Func<Entities.Addition[], Task>? fillAdditionWithBudgetDataAsync = null,
        Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = null,
        Func<AdditionSpec, string, string, AdditionType, Task<Entities.Addition>>? createAsync = null,
        Func<List<Entities.Addition>, Task<HashSet<Guid>>>? getAdditionsWithConnectedChangesAsync = null,
        Func<Entities.Addition, string>? getContractLink = null,
        Func<Task>? resetProjectContractTypeAsync = null,
        Func<Guid, Task<bool>>? isConnectedAdditionAsync = null,
        Func<Task>? printWrongAdditionAsync = null,
        Func<Task<List<BudgetNoteRecipient>>>? getUnreadNotesAsync = null)
    {
        // Each assignment binds either the supplied delegate or a method group on _impl. The
        // binding happens once, and the fields are readonly, so a member's behaviour cannot change
        // for the lifetime of this instance.
        _hasWriteAccessAsync = hasWriteAccessAsync ??_impl.HasWriteAccessAsync;
        _getContractStandardsAsync = getContractStandardsAsync ?? _impl.GetContractStandardsAsync;
        _getAdditionGroupsAsync = getAdditionGroupsAsync ?? _impl.GetAdditionGroupsAsync;
        _getUserDefinedSchemaAsync = getUserDefinedSchemaAsync ?? _impl.GetUserDefinedSchemaAsync;
        _getProjectAsync = getProjectAsync ?? _impl.GetProjectAsync;
        _getAdditionsAsync = getAdditionsAsync ?? _impl.GetAdditionsAsync;
        _hasWrongAdditionsAsync = hasWrongAdditionsAsync ?? _impl.HasWrongAdditionsAsync;
        _saveAdditionAsync = saveAdditionAsync ?? _impl.SaveAdditionAsync;
        _deleteAdditionsAsync = deleteAdditionsAsync ?? _impl.DeleteAdditionsAsync;
        _print = print ?? _impl.Print;
        _copyAsync = copyAsync ?? _impl.CopyAsync;
        _getAdditionNumberAsync = getAdditionNumberAsync ?? _impl.GetAdditionNumberAsync;
        _setAdditionInvoicesAsync = setAdditionInvoicesAsync ?? _impl.SetAdditionInvoicesAsync;
        _isAdditionInvoicedAsync = isAdditionInvoicedAsync ?? _impl.IsAdditionInvoicedAsync;
        _getDocumentsView = getDocumentsView ?? _impl.GetDocumentsView;
        _getTimeWorkView = getTimeWorkView ?? _impl.GetTimeWorkView;
        _getNsCostSpecView = getNsCostSpecView ?? _impl.GetNsCostSpecView;
        _getNsGeneralView = getNsGeneralView ?? _impl.GetNsGeneralView;
        _getNsNotificationView = getNsNotificationView ?? _impl.GetNsNotificationView;
        _getRegularView = getRegularView ?? _impl.GetRegularView;
        _getSimpleView = getSimpleView ?? _impl.GetSimpleView;
        _getBudgetView = getBudgetView ?? _impl.GetBudgetView;
        _getMeasurementView = getMeasurementView ?? _impl.GetMeasurementView;
        _getIncomingInvoiceListView = getIncomingInvoiceListView ?? _impl.GetIncomingInvoiceListView;
        _getContactsView = getContactsView ?? _impl.GetContactsView;
        _getDefaultAdditionTypeAsync = getDefaultAdditionTypeAsync ?? _impl.GetDefaultAdditionTypeAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _fillAdditionWithBudgetDataAsync = fillAdditionWithBudgetDataAsync ?? _impl.FillAdditionWithBudgetDataAsync;
        _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        _createAsync = createAsync ?? _impl.CreateAsync;
        _getAdditionsWithConnectedChangesAsync = getAdditionsWithConnectedChangesAsync 
                                                 ?? _impl.GetAdditionsWithConnectedChangesAsync;
        _getContractLink = getContractLink ?? _impl.GetContractLink;
        _resetProjectContractTypeAsync = resetProjectContractTypeAsync ?? _impl.ResetProjectContractTypeAsync;
        _isConnectedAdditionAsync = isConnectedAdditionAsync ?? _impl.IsConnectedAdditionAsync;
        _printWrongAdditionAsync = printWrongAdditionAsync ?? _impl.PrintWrongAdditionAsync;
        _getUnreadNotesAsync = getUnreadNotesAsync ?? _impl.GetUnreadNotesAsync;
    }

    /// <summary>
    /// Returns the delegate's task without awaiting it. If the delegate throws before producing a
    /// task, the exception surfaces from this call itself rather than from awaiting the task. The
    /// same holds for every Task-returning member below.
    /// </summary>
    public Task<bool> HasWriteAccessAsync()
    {
        return _hasWriteAccessAsync!.Invoke();
    }

    public Task<List<ContractStandard>> GetContractStandardsAsync()
    {
        return _getContractStandardsAsync!.Invoke();
    }

    public Task<List<AdditionGroup>> GetAdditionGroupsAsync()
    {
        return _getAdditionGroupsAsync!.Invoke();
    }

    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync()
    {
        return _getUserDefinedSchemaAsync!.Invoke();
    }

    public Task<IReadonlyProject> GetProjectAsync()
    {
        return _getProjectAsync!.Invoke();
    }

    public Task<List<Entities.Addition>> GetAdditionsAsync()
    {
        return _getAdditionsAsync!.Invoke();
    }

    public Task<bool> HasWrongAdditionsAsync()
    {
        return _hasWrongAdditionsAsync!.Invoke();
    }

    public Task<SaveAdditionResult> SaveAdditionAsync(Entities.Addition addition)
    {
        // The addition is passed through unchanged, with no null check here; any validation is up
        // to the delegate.
        return _saveAdditionAsync!.Invoke(addition);
    }

    public Task<DeleteResult> DeleteAdditionsAsync(
        List<Entities.Addition> additions,
        List<Entities.Addition> allAdditions)
    {
        // Forwards additions and then allAdditions, matching the parameter order of the field's
        // delegate type.
        return _deleteAdditionsAsync!.Invoke(additions, allAdditions);
    }

    public void Print(
        List<Entities.Addition> filteredAdditions,
        Entities.Addition currentAddition)
    {
        // Synchronous because the delegate is an Action, so Print returns only once the delegate
        // itself has returned.
        _print!.Invoke(filteredAdditions, currentAddition);
    }

    public Task<Entities.Addition> CopyAsync(
        Entities.Addition source,
        Entities.Addition target,
        bool copyDocs)
    {
        return _copyAsync!.Invoke(source, target, copyDocs);
    }

    public Task<int> GetAdditionNumberAsync(AdditionType type)
    {
        return _getAdditionNumberAsync!.Invoke(type);
    }

    public Task SetAdditionInvoicesAsync(List<Entities.Addition> additions)
    {
        return _setAdditionInvoicesAsync!.Invoke(additions);
    }

    public Task<bool> IsAdditionInvoicedAsync(Entities.Addition addition)
    {
        return _isAdditionInvoicedAsync!.Invoke(addition);
    }

    public IAdditionDocView GetDocumentsView()
    {
        // The factory delegate runs on every call. Whether repeated calls yield a new view or the
        // same one depends only on that delegate.
        return _getDocumentsView!.Invoke();
    }

    public ITimeWorkView GetTimeWorkView()
    {
        return _getTimeWorkView!.Invoke();
    }

    public INsCostSpecView GetNsCostSpecView(AdditionSpec spec)
    {
        return _getNsCostSpecView!.Invoke(spec);
    }

    public INsGeneralView GetNsGeneralView(
        AdditionSpec spec,
        List<AdditionGroup> additionGroups)
    {
        return _getNsGeneralView!.Invoke(spec, additionGroups);
    }

    public INsNotificationView GetNsNotificationView(AdditionSpec spec)
    {
        return _getNsNotificationView!.Invoke(spec);
    }

    public IRegularView GetRegularView(List<AdditionGroup> additionGroups)
    {
        return _getRegularView!.Invoke(additionGroups);
    }

    public ISimpleView GetSimpleView()
    {
        return _getSimpleView!.Invoke();
    }

    public IBudgetView GetBudgetView()
    {
        return _getBudgetView!.Invoke();
    }

    public IMeasurementView GetMeasurementView(Guid? additionId)
    {
        // A null additionId is forwarded as is; this class gives it no special meaning.
        return _getMeasurementView!.Invoke(additionId);
    }

    public IIncomingInvoiceListView GetIncomingInvoiceListView(Guid? additionId)
    {
        return _getIncomingInvoiceListView!.Invoke(additionId);
    }

    public IProjectCustomerDataView GetContactsView(Entities.Addition addition)
    {
        return _getContactsView!.Invoke(addition);
    }

    public Task<AdditionType> GetDefaultAdditionTypeAsync()
    {
        return _getDefaultAdditionTypeAsync!.Invoke();
    }

    public void ShowHelp(HelpChapters chapter)
    {
        // Like Print, this is a plain Action call with no task, so the caller cannot await any
        // work the delegate starts.
        _showHelp!.Invoke(chapter);
    }

    public Task FillAdditionWithBudgetDataAsync(Entities.Addition[] additions)
    {
        // Arrays are reference types, so any in-place changes the delegate makes to the elements
        // are visible through the caller's array.
        return _fillAdditionWithBudgetDataAsync!.Invoke(additions);
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        return _getCustomReportsAsync!.Invoke();
    }

    public Task<Entities.Addition> CreateAsync(
        AdditionSpec spec,
        string name,
        string number,
        AdditionType additionType)
    {
        // Arguments are forwarded positionally. Name and number are both strings, so the compiler
        // cannot catch them being swapped here or inside a supplied delegate.
        return _createAsync!.Invoke(spec, name, number, additionType);
    }

    public Task<HashSet<Guid>> GetAdditionsWithConnectedChangesAsync(List<Entities.Addition> allAdditions)
    {
        // The set the delegate produces, including an empty one, is returned unchanged to the
        // caller.
        return _getAdditionsWithConnectedChangesAsync!.Invoke(allAdditions);
    }

    public string GetContractLink(Entities.Addition addition)
    {
        // The only synchronous member that returns a value built from an addition; the string
        // comes straight from the delegate with no formatting or fallback here.
        return _getContractLink!.Invoke(addition);
    }

    public Task ResetProjectContractTypeAsync()
    {
        return _resetProjectContractTypeAsync!.Invoke();
    }

    public Task<bool> IsConnectedAdditionAsync(Guid additionId)
    {
        return _isConnectedAdditionAsync!.Invoke(additionId);
    }

    public Task PrintWrongAdditionAsync()
    {
        return _printWrongAdditionAsync!.Invoke();
    }

    public Task<List<BudgetNoteRecipient>> GetUnreadNotesAsync()
    {
        // Like every member here, this returns exactly the delegate's task, so a faulted task
        // reaches the caller unchanged.
        return _getUnreadNotesAsync!.Invoke();
    }
    /// <summary>
    /// Declares no members, so the class compiles only if every IAdditionViewCommand member has a
    /// default body in the interface. The constructor reaches those bodies through _impl for each
    /// parameter left null.
    /// </summary>
    private class DefaultImplementation : IAdditionViewCommand
    {
    }
}
