/*
 * Implements the metadata view's command contract as a set of replaceable delegates. Each
 * operation the view can call is held in a readonly delegate field, covering project and tender
 * loading, lookups, access checks, child views, saving, numbering and help. The constructor fills
 * every field from its optional argument. When that argument is null, it uses the matching method
 * of a private default implementation instead, and that implementation relies on the interface's
 * own default bodies. The public members only invoke their field, so behaviour is fixed at
 * construction and each operation can be replaced on its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Data.Filtering;
using Microsoft.Extensions.Logging;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Metadata;

/// <summary>
/// Since the Command being used to expose the methods to the View specifies functional responsibilities to the methods
/// It makes sense to break the class into many important pieces indicated in the documentation. 
/// </summary>
[SuppressMessage("ReSharper", "ClassWithVirtualMembersNeverInherited.Global")]
[SuppressMessage("Maintainability", "CA1506:Avoid excessive class coupling")]
public partial class MetadataViewCommand : IMetadataViewCommand
{
    /// <summary>
    /// Each field backs exactly one public member and is assigned only in the constructor. Because
    /// the fields are readonly, the chosen behaviour cannot change for the lifetime of this
    /// instance.
    /// </summary>
    private readonly Func<Task<Project>>? _getProjectAsync;
    private readonly Func<Task<List<ProjectTender>>>? _getProjectTendersAsync;
    private readonly Func<Task<List<string>>> _getCurrenciesAsync;
    private readonly Func<Task<int>> _getSyncConflictsAsync;
    private readonly Func<Task<Dictionary<ContractType, string>>> _getContractTypesAsync;
    private readonly Func<Task<List<BudgetIncomeSummary>>> _getBudgetIncomeSummariesAsync;
    private readonly Func<Task<BudgetSummary?>> _getBudgetSummaryAsync;
    private readonly Func<Task<List<string>>> _getRevisionSendersAsync;
    private readonly Func<Task<IOpenApiSchema?>> _getUserDefinedSchemaAsync;
    /// <summary>
    /// The access checks each yield a bool task. Nothing here caches the answer, so every Has…Async
    /// call runs its delegate again.
    /// </summary>
    private readonly Func<Task<bool>> _hasMetadataWriteAccessAsync;
    private readonly Func<Task<bool>> _hasMeasurementsWriteAccessAsync;
    private readonly Func<Task<bool>> _hasBudgetDescriptionWriteAccessAsync;
    private readonly Func<Task<bool>> _hasUsersWriteAccessAsync;
    private readonly Func<Task<bool>> _hasMeasurementsReadAccessAsync;
    private readonly Func<Task<bool>> _hasUsersReadAccessAsync;
    /// <summary>
    /// The view factories below may be async or synchronous. Whether a call creates a fresh view or
    /// returns an existing one depends entirely on the delegate supplied, or on the default.
    /// </summary>
    private readonly Func<Task<IProjectDocView>> _getDocumentsViewAsync;
    private readonly Func<Project, IProjectCustomerDataView> _getContactsView;
    private readonly Func<Project, Task<SaveProjectResult>> _saveProjectAsync;
    private readonly Func<Task<string>> _getNextOfferNumberAsync;
    private readonly Func<Task<string>> _getNextProjectNumberAsync;
    private readonly Func<ICreateCustomerView> _getCreateCustomerView;
    private readonly Func<List<ProjectTender>, Task> _deleteProjectTendersAsync;
    private readonly Func<ProjectTender, Task> _saveProjectTenderAsync;
    /// <summary>
    /// This check is synchronous, unlike most operations here, so the caller waits until the
    /// delegate returns.
    /// </summary>
    private readonly Func<string, bool> _projectNumberExists;
    private readonly Func<IPostnrLevelsView> _getPostnrLevelsView;
    /// <summary>
    /// These fields are declared nullable, but the constructor assigns each of them a delegate:
    /// either the argument or the default.
    /// </summary>
    private readonly Func<IProjectUsersView>? _getProjectUsersView;
    private readonly Func<IProjectDetailsView>? _getGeminiConnectedProjectDetails;
    private readonly Action<HelpChapters> _showHelp;
    /// <summary>
    /// A null template is a valid result of this delegate and is passed on to callers of
    /// GetTileUriTemplate unchanged.
    /// </summary>
    private readonly Func<string?>? _getTileUriTemplate;
    private readonly Func<ICustomerList>? _getCustomerList;
    private readonly Func<Task<bool>> _isGeminiConnectedAsync;

    /// <summary>
    /// This should not be manipulated from outside. It should only be used to point to the Default implementantion
    /// in this class. 
    /// </summary>
    private readonly IMetadataViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, and a null argument, whether passed or omitted, selects the
    /// default for that operation alone. For example, new MetadataViewCommand(projectNumberExists:
    /// n =&gt; n == "P-1") makes ProjectNumberExists("P-1") return true. Every other member still
    /// runs its default.
    /// </summary>
    public MetadataViewCommand(
        Func<Task<Project>>? getProjectAsync = null,
        Func<Task<List<ProjectTender>>>? getProjectTendersAsync = null,
        Func<Task<List<string>>>? getCurrenciesAsync = null,
        Func<Task<int>>? getSyncConflictsAsync = null,
        Func<Task<Dictionary<ContractType, string>>>? getContractTypesAsync = null,
        Func<Task<List<BudgetIncomeSummary>>>? getBudgetIncomeSummariesAsync = null,
        Func<Task<BudgetSummary?>>? getBudgetSummaryAsync = null,
        Func<Task<List<string>>>? getRevisionSendersAsync = null,
        Func<Task<IOpenApiSchema>>? getUserDefinedSchemaAsync = null,
        Func<Task<bool>>? hasMetadataWriteAccessAsync = null,
        Func<Task<bool>>? hasMeasurementsWriteAccessAsync = null,
        Func<Task<bool>>? hasBudgetDescriptionWriteAccessAsync = null,
        Func<Task<bool>>? hasUsersWriteAccessAsync = null,
        Func<Task<bool>>? hasMeasurementsReadAccessAsync = null,
        Func<Task<bool>>? hasUsersReadAccessAsync = null,
        Func<Task<IProjectDocView>>? getDocumentsViewAsync = null,
        Func<Project, IProjectCustomerDataView>? getContactsView = null,
        Func<Project, Task<SaveProjectResult>>? saveProjectAsync = null,
        Func<Task<string>>? getNextOfferNumberAsync = null,
        Func<Task<string>>? getNextProjectNumberAsync = null,
        Func<ICreateCustomerView>? getCreateCustomerView = null,
        Func<List<ProjectTender>, Task>? deleteProjectTendersAsync = null,
        Func<ProjectTender, Task>? saveProjectTenderAsync = null,
        Func<string, bool>? projectNumberExists = null,
        Func<IPostnrLevelsView>? getPostnrLevelsView = null,
        Func<IProjectUsersView>? getProjectUsersView = null,
        Func<IProjectDetailsView>? getGeminiConnectedProjectDetails = null,
        Action<HelpChapters>? showHelp = null,
        Func<string?>? getTileUriTemplate = null,
        Func<ICustomerList>? getCustomerList = null,
        Func<Task<bool>>? isGeminiConnectedAsync = null)
    {
        // _impl is set by its field initializer, which runs before this constructor body, so it is
        // ready when the fallbacks bind. Each fallback, such as _impl.GetProjectAsync, becomes a
        // delegate bound to that single default instance.
        _getProjectAsync = getProjectAsync ?? _impl.GetProjectAsync;
        _getProjectTendersAsync = getProjectTendersAsync ?? _impl.GetProjectTendersAsync;
        _getCurrenciesAsync = getCurrenciesAsync ?? _impl.GetCurrenciesAsync;
        _getSyncConflictsAsync = getSyncConflictsAsync ?? _impl.GetSyncConflictsAsync;
        _getContractTypesAsync = getContractTypesAsync ?? _impl.GetContractTypesAsync;
        _getBudgetIncomeSummariesAsync = getBudgetIncomeSummariesAsync ?? _impl.GetBudgetIncomeSummariesAsync;
        _getBudgetSummaryAsync = getBudgetSummaryAsync ?? _impl.GetBudgetSummaryAsync;
        _getRevisionSendersAsync = getRevisionSendersAsync ?? _impl.GetRevisionSendersAsync;
        _getUserDefinedSchemaAsync = getUserDefinedSchemaAsync ?? _impl.GetUserDefinedSchemaAsync;
        _hasMetadataWriteAccessAsync = hasMetadataWriteAccessAsync ?? _impl.HasMetadataWriteAccessAsync;
        _hasMeasurementsWriteAccessAsync = hasMeasurementsWriteAccessAsync ?? _impl.HasMeasurementsWriteAccessAsync;
        _hasBudgetDescriptionWriteAccessAsync = hasBudgetDescriptionWriteAccessAsync ?? _impl.HasBudgetDescriptionWriteAccessAsync;
        _hasUsersWriteAccessAsync = hasUsersWriteAccessAsync ?? _impl.HasUsersWriteAccessAsync;
        _hasMeasurementsReadAccessAsync = hasMeasurementsReadAccessAsync ?? _impl.HasMeasurementsReadAccessAsync;
        _hasUsersReadAccessAsync = hasUsersReadAccessAsync ?? _impl.HasUsersReadAccessAsync;
        _getDocumentsViewAsync = getDocumentsViewAsync ?? _impl.GetDocumentsViewAsync;
        // The contacts view factory receives whichever Project the caller passes; it is not read
        // from _getProjectAsync.
        _getContactsView = getContactsView ?? _impl.GetContactsView;
        _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
        _getNextOfferNumberAsync = getNextOfferNumberAsync ?? _impl.GetNextOfferNumberAsync;
        _getNextProjectNumberAsync = getNextProjectNumberAsync ?? _impl.GetNextProjectNumberAsync;
        _getCreateCustomerView = getCreateCustomerView ?? _impl.GetCreateCustomerView;
        _deleteProjectTendersAsync = deleteProjectTendersAsync ?? _impl.DeleteProjectTendersAsync;
        _saveProjectTenderAsync = saveProjectTenderAsync ?? _impl.SaveProjectTenderAsync;
        _projectNumberExists = projectNumberExists ?? _impl.ProjectNumberExists;
        _getPostnrLevelsView = getPostnrLevelsView ?? _impl.GetPostnrLevelsView;
        _getProjectUsersView = getProjectUsersView ?? _impl.GetProjectUsersView;
        _getGeminiConnectedProjectDetails = getGeminiConnectedProjectDetails ?? _impl.GetGeminiConnectedProjectDetails;
        // The help fallback works like the others: a null showHelp routes each chapter to the
        // default implementation's ShowHelp.
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getTileUriTemplate = getTileUriTemplate ?? _impl.GetTileUriTemplate;
        _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
        _isGeminiConnectedAsync = isGeminiConnectedAsync ?? _impl.IsGeminiConnectedAsync;
    }

    /// <summary>
    /// The public members add no logic of their own: no caching, no argument checks and no
    /// exception handling. An exception thrown by a delegate, or a faulted task it returns, reaches
    /// the caller unchanged. Each call invokes the delegate afresh, so two calls to GetProjectAsync
    /// run the underlying function twice.
    /// </summary>
    public Task<Project> GetProjectAsync() => _getProjectAsync();
    public Task<List<ProjectTender>> GetProjectTendersAsync() => _getProjectTendersAsync();
    public Task<List<string>> GetCurrenciesAsync() => _getCurrenciesAsync();
    public Task<int> GetSyncConflictsAsync() => _getSyncConflictsAsync();
    public Task<Dictionary<ContractType, string>> GetContractTypesAsync() => _getContractTypesAsync();
    public Task<List<BudgetIncomeSummary>> GetBudgetIncomeSummariesAsync() => _getBudgetIncomeSummariesAsync();
    public Task<BudgetSummary?> GetBudgetSummaryAsync() => _getBudgetSummaryAsync();
    public Task<List<string>> GetRevisionSendersAsync() => _getRevisionSendersAsync();
    /// <summary>
    /// The schema task may complete with null, and callers receive that null as is.
    /// </summary>
    public Task<IOpenApiSchema?> GetUserDefinedSchemaAsync() => _getUserDefinedSchemaAsync();
    public Task<bool> HasMetadataWriteAccessAsync() => _hasMetadataWriteAccessAsync();
    public Task<bool> HasMeasurementsWriteAccessAsync() => _hasMeasurementsWriteAccessAsync();
    public Task<bool> HasBudgetDescriptionWriteAccessAsync() => _hasBudgetDescriptionWriteAccessAsync();
    public Task<bool> HasUsersWriteAccessAsync() => _hasUsersWriteAccessAsync();
    public Task<bool> HasMeasurementsReadAccessAsync() => _hasMeasurementsReadAccessAsync();
    public Task<bool> HasUsersReadAccessAsync() => _hasUsersReadAccessAsync();
    public Task<IProjectDocView> GetDocumentsViewAsync() => _getDocumentsViewAsync();
    /// <summary>
    /// The project argument is passed to the delegate as given, and the returned view goes back
    /// without any further setup.
    /// </summary>
    public IProjectCustomerDataView GetContactsView(Project project) => _getContactsView(project);
    /// <summary>
    /// The SaveProjectResult comes directly from the delegate; this class does not inspect it.
    /// </summary>
    public Task<SaveProjectResult> SaveProjectAsync(Project project) => _saveProjectAsync(project);
    /// <summary>
    /// Each call asks the delegate for the next number again, so any reservation or uniqueness
    /// depends on the delegate, not on this class.
    /// </summary>
    public Task<string> GetNextOfferNumberAsync() => _getNextOfferNumberAsync();
    public Task<string> GetNextProjectNumberAsync() => _getNextProjectNumberAsync();
    public ICreateCustomerView GetCreateCustomerView() => _getCreateCustomerView();
    /// <summary>
    /// The list is handed to the delegate as received; empty or duplicate entries are not filtered
    /// here.
    /// </summary>
    public Task DeleteProjectTendersAsync(List<ProjectTender> projectTenders) => _deleteProjectTendersAsync(projectTenders);
    public Task SaveProjectTenderAsync(ProjectTender projectTender) => _saveProjectTenderAsync(projectTender);
    /// <summary>
    /// Gives whatever the delegate returns for the given number, including for an empty string.
    /// </summary>
    public bool ProjectNumberExists(string number) => _projectNumberExists(number);
    public IPostnrLevelsView GetPostnrLevelsView() => _getPostnrLevelsView();
    /// <summary>
    /// Returns whatever view the delegate produces; this class adds no lifetime management.
    /// </summary>
    public IProjectUsersView GetProjectUsersView() => _getProjectUsersView();
    public IProjectDetailsView GetGeminiConnectedProjectDetails() => _getGeminiConnectedProjectDetails();
    /// <summary>
    /// Returns nothing, so the whole effect of showing help lies in the delegate.
    /// </summary>
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
    public string? GetTileUriTemplate() => _getTileUriTemplate();
    public ICustomerList GetCustomerList() => _getCustomerList();
    /// <summary>
    /// Like the access checks, this result is not cached and is worked out again on each call.
    /// </summary>
    public Task<bool> IsGeminiConnectedAsync() => _isGeminiConnectedAsync();

    /// <summary>
    /// The class declares no members. For it to compile, every IMetadataViewCommand member must
    /// have a default body in the interface. Those default bodies can be reached only through a
    /// reference typed as the interface, which is why _impl is declared as IMetadataViewCommand.
    /// They are separate from MetadataViewCommand's own forwarding methods, so a fallback never
    /// calls back into this class.
    /// </summary>
    private class DefaultImplementation : IMetadataViewCommand
    {
    }
}
