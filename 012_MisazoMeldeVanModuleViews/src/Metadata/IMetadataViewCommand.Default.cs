/*
 * Supplies a placeholder body for every member of the metadata view command contract as a default
 * interface member, so an implementing type only has to write the members it needs and falls back
 * to these for the rest. Queries resolve at once to new empty objects, zero, false or "1". All six
 * access checks report true. Tender deletion, tender saving and help complete without doing
 * anything. The view getters build real view classes around commands whose constructor arguments
 * are all null.
 */
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

namespace Misazo.MeldeVan.Module.Views.Metadata;

/// <summary>
/// Contract for the Metadata Command.
/// </summary>
[DelegatingContractImplementation]
public interface IMetadataViewCommand : ICommand
{
    /// <summary>
    /// A new Project is created on each call, not shared, so changes a caller makes to one result
    /// are not seen by the next call.
    /// </summary>
    public Task<Project> GetProjectAsync() => Task.FromResult(new Project());

    public Task<List<ProjectTender>> GetProjectTendersAsync() => Task.FromResult(new List<ProjectTender>());

    public Task<List<string>> GetCurrenciesAsync() => Task.FromResult(new List<string>());

    /// <summary>
    /// Zero conflicts, so a caller that counts sync conflicts sees none.
    /// </summary>
    public Task<int> GetSyncConflictsAsync() => Task.FromResult(0);

    public Task<Dictionary<ContractType, string>> GetContractTypesAsync() =>
        Task.FromResult(new Dictionary<ContractType, string>());

    public Task<List<BudgetIncomeSummary>> GetBudgetIncomeSummariesAsync() =>
        Task.FromResult(new List<BudgetIncomeSummary>());

    public Task<BudgetSummary> GetBudgetSummaryAsync() => Task.FromResult(new BudgetSummary());

    public Task<List<string>> GetRevisionSendersAsync() => Task.FromResult(new List<string>());

    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => Task.FromResult<IOpenApiSchema>(new OpenApiSchema());

    /// <summary>
    /// All six access checks below default to true, so without an override no read or write
    /// permission is withheld.
    /// </summary>
    public Task<bool> HasMetadataWriteAccessAsync() => Task.FromResult(true);

    public Task<bool> HasMeasurementsWriteAccessAsync() => Task.FromResult(true);

    public Task<bool> HasBudgetDescriptionWriteAccessAsync() => Task.FromResult(true);

    public Task<bool> HasUsersWriteAccessAsync() => Task.FromResult(true);

    public Task<bool> HasMeasurementsReadAccessAsync() => Task.FromResult(true);

    public Task<bool> HasUsersReadAccessAsync() => Task.FromResult(true);

    /// <summary>
    /// The document view is a real ProjectDocView, but its command is built with nine null
    /// arguments.
    /// </summary>
    public Task<IProjectDocView> GetDocumentsViewAsync() =>
        Task.FromResult<IProjectDocView>(
            new ProjectDocView(new ProjectDocViewCommand(null, null, null, null, null, null, null, null, null)));

    /// <summary>
    /// The project argument is ignored, and the contacts view is created synchronously around a
    /// command given twelve null arguments.
    /// </summary>
    public IProjectCustomerDataView GetContactsView(Project project) =>
        new ProjectCustomerDataView(
            new ProjectCustomerDataViewCommand(null, null, null, null, null, null, null, null, null, null, null, null));

    /// <summary>
    /// Nothing is stored, and the caller receives a SaveProjectResult constructed with false.
    /// </summary>
    public Task<SaveProjectResult> SaveProjectAsync(Project project) => Task.FromResult(new SaveProjectResult(false));

    /// <summary>
    /// Both number generators return "1" on every call, so repeated calls never advance. Because
    /// ProjectNumberExists returns false, such a number is never reported as taken.
    /// </summary>
    public Task<string> GetNextOfferNumberAsync() => Task.FromResult("1");

    public Task<string> GetNextProjectNumberAsync() => Task.FromResult("1");

    public ICreateCustomerView GetCreateCustomerView() =>
        new CreateCustomerView(new CreateCustomerViewCommand(null, null));

    public Task DeleteProjectTendersAsync(List<ProjectTender> projectTenders) => Task.CompletedTask;

    public Task SaveProjectTenderAsync(ProjectTender projectTender) => Task.CompletedTask;

    public bool ProjectNumberExists(string number) => false;

    /// <summary>
    /// This getter and GetGeminiConnectedProjectDetails share the same shape: a new LayoutManager
    /// for layout.txt with a NoOpJsonSerializer, plus a command of five null arguments, rebuilt on
    /// each call.
    /// </summary>
    public IPostnrLevelsView GetPostnrLevelsView() =>
        new PostnrLevelsView(
            new LayoutManager("layout.txt", new NoOpJsonSerializer()),
            new PostnrLevelsViewCommand(null, null, null, null, null));

    public IProjectUsersView GetProjectUsersView() =>
        new ProjectUsersView(new ProjectUsersViewCommand(null, null, null, null, null, null));

    public IProjectDetailsView GetGeminiConnectedProjectDetails() =>
        new ProjectDetailsView(
            new LayoutManager("layout.txt", new NoOpJsonSerializer()),
            new ProjectDetailsViewCommand(null, null, null, null, null));

    /// <summary>
    /// The chapter is ignored and no help is shown.
    /// </summary>
    public void ShowHelp(HelpChapters chapter)
    {
    }

    /// <summary>
    /// An empty template and an EmptyCustomerList give callers non-null empty values rather than
    /// null.
    /// </summary>
    public string GetTileUriTemplate() => string.Empty;

    public ICustomerList GetCustomerList() => new EmptyCustomerList();

    public Task<bool> IsGeminiConnectedAsync() => Task.FromResult(false);
}
