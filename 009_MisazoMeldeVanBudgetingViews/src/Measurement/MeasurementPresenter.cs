/*
 * Backs the measurement screen for one project, optionally narrowed to one addition, by handing
 * the view a command object full of callbacks that forward to mediator requests, view factories,
 * printing and the event aggregator. The project entity is loaded before the view becomes ready
 * and reloaded when a matching ProjectChangedArgs arrives. The selected addition id is mutable
 * state that later callbacks read at call time. Saving or deleting a measurement item on a budget
 * whose measurement is completed recalculates its prognosis, saves it and publishes
 * ReloadBudgetArgs. Incoming change events for this project make the view reload its data.
 */
using DevExpress.XtraEditors;
using MediatR;
using Microsoft.OpenApi;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;
using Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;
using Misazo.MeldeVan.Module.Views.Documents.Measurement;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.Module.Views.PostSelector.Measurement;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.Budgeting.Views.Measurement;

public class MeasurementPresenter : Presenter<IMeasurementView>
{
    /// <summary>
    /// Stays null until the RunBeforeViewReady callback finishes, so callbacks that dereference it
    /// (CompleteMeasurementAsync, the item save and delete paths, GetContractLinkAsync,
    /// GetProjectFileName, GetProjectName) depend on the view being ready.
    /// </summary>
    private Misazo.MeldeVan.Domain.Entities.Project _project;
    private readonly IUser _user;
    private readonly Guid _projectId;

    /// <summary>
    /// Null means no addition is selected; the value is set from the constructor and replaced by
    /// AdditionChangedAsync.
    /// </summary>
    private Guid? _additionId;
    private readonly IMediator _mediator;
    private readonly IGeminiConnectedApp _geminiConnectedApp;
    private readonly IGeminiProjectResolver _geminiProjectResolver;
    private readonly IPrint _print;
    private readonly IEventAggregator _events;
    private readonly MeasurementPostSelectorFactory _postSelectorFactory;
    /// <summary>
    /// Filled on first request by the ??= lambda passed to the view command and never cleared, so
    /// the comparer is fetched at most once per presenter.
    /// </summary>
    private BudgetComparer _budgetComparer;

    public MeasurementPresenter(Guid projectId, Guid? additionId, IMeasurementView view,
        IUser user, IPrint print, IEventAggregator events, MeasurementObjectManagerFactory listManagerFactory,
        MeasurementDocFactory documentsFactory, MeasurementItemGalleryFactory galleryFactory, PostnrEditorFactory postnrEditorFactory,
        MeasurementPostSelectorFactory postSelectorFactory, SubQuantitiesFactory subQuantitiesFactory, WorkCodeFactory workCodeFactory,
        INotesConverter notesConverter, Misazo.MeldeVan.Infrastructure.Reporting.ICustomReportService customReport, IOnlineHelp help,
        IMediator mediator, IExcel excel, IGeminiConnectedApp geminiConnectedApp, IGeminiProjectResolver geminiProjectResolver,
        Misazo.MeldeVan.Controls.IControlsSettings controlsSettings)
        : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _mediator = mediator;
        _geminiConnectedApp = geminiConnectedApp;
        _geminiProjectResolver = geminiProjectResolver;
        _user = user;
        _print = print;
        _events = events;
        _postSelectorFactory = postSelectorFactory;
        // The subscriptions are handed to the view for disposal, so event handling stops when the
        // view is disposed.
        View.DisposeWith(
            events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
            events.SubscribeTask<MeasurementChangedArgs>(MeasurementChangedAsync),
            events.SubscribeTask<RefreshMetadataArgs>(RefreshMetadataAsync),
            events.SubscribeConcurrentTask<MeasurementsDownloadedArgs>(MeasurementsDownloadedAsync)
        );
        // Lambdas that use the projectId parameter keep the constructor value, while those that
        // read _additionId or _project see the field at the moment they run, for example after an
        // addition change.
        View.WithCommand(new MeasurementViewCommand(Print, GetBudgetDescriptionAsync, GetPostSelectorView,
            () => postnrEditorFactory.Invoke(projectId, _additionId, null).View, () => documentsFactory.Invoke().View,
            () => galleryFactory.Invoke().View, () => workCodeFactory.Invoke().View, () => subQuantitiesFactory.Invoke(_project).View, () => listManagerFactory.Invoke(_projectId).View,
            b => mediator.Send(new LoadMeasurementItems(b)), CompleteMeasurementAsync,
            SaveMeasurementItemAsync, SaveMeasurementItemDescriptionAsync, AdditionChangedAsync, DeleteMeasurementItemAsync,
            help.Open,
            IsGeminiConnectedAsync,
            async () => _budgetComparer ??= await _mediator.Send(new GetBudgetComparer(_projectId)),
            GetContractLinkAsync,
            () => customReport.GetReportsAsync(AppModule.Asset,
                c =>
                {
                    // The report filter is built on each report request, so it carries whatever
                    // addition is selected then.
                    c.ProjectId = projectId;
                    c.AdditionId = _additionId;
                }), () => controlsSettings.OpenStreetMapUriTemplate,
            () => excel,
            budget => _mediator.Send(new Save(budget)),
            budget => _mediator.Send(new TryRestoreBudgetSourceWorkCode(budget)),
            GetMessagePrefix,
            GetInvoicesAsync,
            GetBudgetSchemaAsync,
            HasWriteAccessAsync,
            GetMeasurementObjectsAsync,
            GetBudgetsAsync,
            GetProjectFileName,
            GetProjectName,
            () => notesConverter
        ));
        // Loading here rather than in the constructor lets the view await it before it reports
        // ready.
        View.RunBeforeViewReady(async () => { _project = await mediator.Send(new GetProjectById(_projectId)); });
    }

    private Task<List<ListItem>> GetInvoicesAsync()
    {
        return _mediator.Send(new GetOutgoingInvoiceList(_projectId));
    }

    private Task<IOpenApiSchema> GetBudgetSchemaAsync()
    {
        return _mediator.Send(new GetCachedUserDefinedSchema(UserDefinedFieldType.Budget));
    }

    private IMeasurementPostSelectorView GetPostSelectorView(List<Budget> budgets)
    {
        return _postSelectorFactory.Invoke(_projectId, budgets).View;
    }

    private async Task<bool> HasWriteAccessAsync()
    {
        var permission = await _mediator.Send(new GetCachedUserPermission(_user.Id, _projectId));
        // Budget write rights always grant access; the addition right counts only while an
        // addition is selected, so with no addition ProjectAdditions alone gives read-only
        // access.
        return permission.HasWriteRight(Right.ProjectMeasurements) || _additionId.HasValue && permission.HasWriteRight(Right.ProjectAdditions);
    }
    private Task<List<MeasurementObject>> GetMeasurementObjectsAsync()
    {
        return _mediator.Send(new GetMeasurementObjects(_projectId));
    }

    /// <summary>
    /// Fetch budgets for measurement view.
    /// </summary>
    /// <returns> Returns task for the async operation.</returns>
    private async Task<List<Budget>> GetBudgetsAsync()
    {
        var budgets =
            await _mediator.Send(new GetMeasurementBudgets(_projectId, _additionId));
        var schema = await GetBudgetSchemaAsync();
        // User-defined fields from the cached budget schema are attached to each fetched budget.
        budgets.AddJsonProperties(schema);
        return budgets;
    }

    private async Task CompleteMeasurementAsync(Budget budget, bool complete, DateTime? date)
    {
        await _mediator.Send(new CompleteMeasurement(budget, complete, date));
        // Other listeners reload the budget with prognosis recalculation but without loading
        // peripheral data.
        _events.Publish(new ReloadBudgetArgs
        {
            ProjectId = _project.Id,
            PreventPeripheryLoading = true,
            ReloadPrognosis = true
        });
    }

    private Task AdditionChangedAsync(Addition addition)
    {
        // Only the id is kept; the report filter and the PostnrEditor factory read it when
        // invoked, so they follow the current addition.
        _additionId = addition.Id;
        return Task.CompletedTask;
    }

    private async Task SaveMeasurementItemAsync(MeasurementItem m, Budget b)
    {
        // A null budget is allowed; the item is then saved with no budget id.
        var result = await _mediator.Send(new SaveMeasurementItem(m, b?.Id));
        // Items are reloaded before the prognosis step, so the view shows the saved state even
        // when no recalculation follows.
        await _mediator.Send(new LoadMeasurementItems(b));

        // Prognosis is recalculated only when the save changed a quantity and the budget's
        // measurement is completed; a status-only change skips this block.
        if (result.QuantityModified && b != null && b.IsMeasurementCompleted)
        {
            b.CalculatePrognosis();
            await _mediator.Send(new Save(b));
            _events.Publish(new ReloadBudgetArgs
            {
                ProjectId = _project.Id,
                PreventPeripheryLoading = true,
                ReloadPrognosis = true
            });
        }

        if (result.StatusModified)
        {
            // FromMeasurementView is set so this presenter's own MeasurementChangedAsync ignores
            // the event and does not reload itself.
            _events.Publish(new MeasurementChangedArgs { ProjectId = _projectId, FromMeasurementView = true });
        }
    }

    private async Task DeleteMeasurementItemAsync(Budget budget, MeasurementItem m)
    {
        await _mediator.Send(new DeleteMeasurementItem(m, budget));
        // Unlike the save path, any delete on a completed budget triggers recalculation, because
        // there is no modification flag to check.
        if (budget != null && budget.IsMeasurementCompleted)
        {
            budget.CalculatePrognosis();
            await _mediator.Send(new Save(budget));
            _events.Publish(new ReloadBudgetArgs
            {
                ProjectId = _project.Id,
                PreventPeripheryLoading = true,
                ReloadPrognosis = true
            });
        }

        // Reloading comes last so the list reflects both the deletion and the recalculated budget.
        await _mediator.Send(new LoadMeasurementItems(budget));
    }

    private async Task SaveMeasurementItemDescriptionAsync(MeasurementItem item)
    {
        // A null item or an item without description text is not saved.
        if (item?.DescriptionText != null)
        {
            await _mediator.Send(new Save(item, true));
        }
    }

    private async Task<string> GetBudgetDescriptionAsync(Budget budget)
    {
        // An empty id marks a description that has not been loaded yet. With a null budget or null
        // DescriptionText the lifted comparison is false, nothing loads, and the method returns an
        // empty string.
        if (budget?.DescriptionText?.Id == Guid.Empty)
        {
            await _mediator.Send(new LoadDescription(budget));
        }

        return budget?.DescriptionText?.Rtf ?? string.Empty;
    }

    private void Print(List<Budget> budgets)
    {
        // Only budget ids go to printing, together with the project and the current addition.
        var items = budgets.Select(p => p.Id).ToArray();

        _print.Measurements(_projectId, items, _additionId);
    }

    private async Task ProjectChangedAsync(ProjectChangedArgs args)
    {
        // The null-conditional lets a null args object fall through as a non-match.
        if (args?.ProjectId == _projectId)
        {
            _project = await _mediator.Send(new GetProjectById(_projectId));
        }
    }

    private async Task MeasurementChangedAsync(MeasurementChangedArgs args)
    {
        // Events raised by this view are skipped; changes from elsewhere cause a full reload.
        if (args.ProjectId == _projectId && !args.FromMeasurementView)
        {
            await InvokeAsync(_ => View.LoadDataAsync(LoadType.All));
        }
    }

    private async Task MeasurementsDownloadedAsync(MeasurementsDownloadedArgs args)
    {
        if (args.ProjectId == _projectId)
        {
            // Downloads for this project always trigger a full reload, whatever their origin.
            await InvokeAsync(_ => View.LoadDataAsync(LoadType.All));
        }
    }

    private async Task RefreshMetadataAsync(RefreshMetadataArgs args)
    {
        if (args.ProjectId == _projectId)
        {
            // With an addition selected the whole view reloads; without one, only budgets are
            // reloaded, e.g. _additionId null gives LoadType.Budgets.
            await InvokeAsync(_ => _additionId.HasValue ? View.LoadDataAsync(LoadType.All) : View.LoadDataAsync(LoadType.Budgets));
        }
    }

    private string GetMessagePrefix()
    {
        return _user.GetMessagePrefix();
    }

    private async Task<string> GetContractLinkAsync()
    {
        // The resolved connected project supplies the id that both link builders need.
        var connectedProject = await _geminiProjectResolver.ResolveAsync(_projectId);
        var contractProjectId = connectedProject.GeminiConnectedProjectId;

        var budgetContractId = _project.GeminiConnectedContractId;
        // The addition link needs three things: a selected addition, a contract id on the project
        // and a contract id on the addition. For example, an addition whose query returns null
        // falls back to the budget contract link.
        if (_additionId.HasValue && budgetContractId.HasValue)
        {
            var additionContractId = await _mediator.Send(new GetAdditionContractId(_additionId.Value));
            if (additionContractId.HasValue)
            {
                return _geminiConnectedApp.GetAdditionContractLink(contractProjectId, budgetContractId.Value, additionContractId.Value);
            }
        }
        return _geminiConnectedApp.GetBudgetContractLink(contractProjectId);
    }

    private string GetProjectFileName(string suffix)
    {
        // The suffix is passed through to the project entity, which builds the file name.
        return _project.GetFileName(suffix);
    }

    private string GetProjectName()
    {
        return _project.Name;
    }

    private async Task<bool> IsGeminiConnectedAsync()
    {
        var connectedProject = await _geminiProjectResolver.ResolveAsync(_projectId);
        // ConnectionLost still counts as connected; any other status yields false.
        return connectedProject.GeminiConnectedProjectStatus is GeminiConnectedProjectStatus.Ok or GeminiConnectedProjectStatus.ConnectionLost;
    }
}
