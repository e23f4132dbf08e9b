/*
 * Defines the measurement view's command contract, and every member has a C# default interface
 * implementation, so an implementing class overrides only what it serves. Query members default to
 * empty strings, empty lists, false or an empty schema. Save, load, close and delete members
 * return an already-completed task and change nothing. View factories build a new concrete view
 * around its command on each call, passing null for every command constructor argument. Every
 * non-void default returns a non-null value, so awaiting any of these tasks finishes at once.
 */
using Microsoft.OpenApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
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
/// Because these are default interface members, a caller reaches them only through an
/// IMeasurementViewCommand reference unless the implementing class declares its own member.
/// </summary>
[DelegatingContractImplementation]
public interface IMeasurementViewCommand : ICommand
{
    /// <summary>
    /// Does nothing with the list, so a null or empty list passes without error.
    /// </summary>
    void Print(List<Domain.Entities.Budget> budgets)
    { }

    Task<string> GetBudgetDescriptionAsync(Domain.Entities.Budget budget) => Task.FromResult(string.Empty);

    /// <summary>
    /// The budgets argument is ignored, and each call creates a separate view instance rather than
    /// returning a shared one.
    /// </summary>
    IMeasurementPostSelectorView GetPostSelectorView(List<Domain.Entities.Budget> budgets) =>
        new MeasurementPostSelectorView(
            new MeasurementPostSelectorViewCommand(null, null));

    /// <summary>
    /// The editor's command is built with sixteen null arguments.
    /// </summary>
    IPostnrEditorView GetPostnrEditor() =>
        new PostnrEditorView(
            new PostnrEditorViewCommand(
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null));

    /// <summary>
    /// The document view's command receives nine null arguments.
    /// </summary>
    IMeasurementDocView GetDocumentsView() =>
        new MeasurementDocView(
            new MeasurementDocViewCommand(
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null));

    IMeasurementItemGalleryView GetGalleryView() =>
        new MeasurementItemGalleryView(
            new MeasurementItemGalleryViewCommand(
                null,
                null,
                null,
                null,
                null));

    IWorkCodeView GetWorkCodeView() =>
        new WorkCodeView(
            new WorkCodeViewCommand(
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null));

    ISubQuantitiesView GetSubQuantitiesView() =>
        new SubQuantitiesView(
            new SubQuantitiesViewCommand(
                null,
                null,
                null));

    IMeasurementObjectManagerView CreateListManager() =>
        new MeasurementObjectManagerView(
            new MeasurementObjectManagerViewCommand(
                null,
                null,
                null));

    /// <summary>
    /// Loads nothing; the returned task is already complete.
    /// </summary>
    Task LoadMeasurementItemsAsync(Domain.Entities.Budget budget) => Task.CompletedTask;

    /// <summary>
    /// The complete flag and dateTime are ignored, including a null dateTime.
    /// </summary>
    Task CloseMeasurementAsync(Domain.Entities.Budget budget, bool complete, DateTime? dateTime) => Task.CompletedTask;

    Task SaveMeasurementItemAsync(MeasurementItem measurementItem, Domain.Entities.Budget budget) => Task.CompletedTask;

    Task SaveMeasurementItemDescriptionAsync(MeasurementItem measurementItem) => Task.CompletedTask;

    Task AdditionChangedAsync(Addition addition) => Task.CompletedTask;

    Task DeleteMeasurementItemAsync(Domain.Entities.Budget budget, MeasurementItem measurementItem) => Task.CompletedTask;

    /// <summary>
    /// Ignores the requested chapter and shows nothing.
    /// </summary>
    void ShowHelp(HelpChapters chapters)
    { }

    /// <summary>
    /// A false result means callers treat the service as not connected.
    /// </summary>
    Task<bool> IsGeminiConnectedAsync() => Task.FromResult(false);

    /// <summary>
    /// The comparer is built over an empty PostNrSchema list, so it has no schema entries to
    /// compare with.
    /// </summary>
    Task<BudgetComparer> GetBudgetComparerAsync() =>
        Task.FromResult(new BudgetComparer(Enumerable.Empty<Domain.Entities.PostNrSchema>().ToList()));

    Task<string> GetContractLinkAsync() => Task.FromResult(string.Empty);

    Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());

    string GetTileUriTemplate() => string.Empty;

    /// <summary>
    /// Each call builds a new Excel service paired with a no-op JSON serializer.
    /// </summary>
    IExcel GetExcel() =>
        new Infrastructure.Services.Excel(new Text.RichTextControllerFactory(), new Json.NoOpJsonSerializer());

    Task SaveBudgetAsync(Domain.Entities.Budget budget) => Task.CompletedTask;

    Task TryRestoreBudgetSourceWorkCodeAsync(Domain.Entities.Budget budget) => Task.CompletedTask;

    string GetMessagePrefix() => string.Empty;

    Task<List<ListItem>> GetInvoicesAsync() => Task.FromResult(new List<ListItem>());

    /// <summary>
    /// The explicit type argument is needed because Task is not covariant:
    /// Task&lt;OpenApiSchema&gt; would not convert to Task&lt;IOpenApiSchema&gt;.
    /// </summary>
    Task<IOpenApiSchema> GetBudgetSchemaAsync() => Task.FromResult<IOpenApiSchema>(new Microsoft.OpenApi.OpenApiSchema());

    /// <summary>
    /// False by default, so callers see the user as lacking write access.
    /// </summary>
    Task<bool> HasWriteAccessAsync() => Task.FromResult(false);

    Task<List<MeasurementObject>> GetMeasurementObjectsAsync() => Task.FromResult(new List<MeasurementObject>());

    Task<List<Domain.Entities.Budget>> GetBudgetsAsync() => Task.FromResult(new List<Domain.Entities.Budget>());

    string GetProjectFileName(string suffix) => string.Empty;

    string GetProjectName() => string.Empty;

    /// <summary>
    /// The serializer gets null as its only constructor argument, and a new converter is made on
    /// each call.
    /// </summary>
    INotesConverter GetNotesConverter() =>
        new Infrastructure.Services.NotesConverter(
            new Json.SystemTextJsonSerializer(null));
}
