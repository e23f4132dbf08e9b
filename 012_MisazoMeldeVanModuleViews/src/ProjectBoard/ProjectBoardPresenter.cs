/*
 * Drives the project board view for one project: the constructor gives the view a command object
 * wired to this presenter's methods and subscribes to project change events. When the view reports
 * it is ready, ViewReadyAsync loads the project, the Gemini Connected contract info and the user's
 * permission through MediatR, then pushes statistics, hour labels, unread note counts and amounts
 * into the view. These loaded values are kept in fields that later calls read: ShowViewAsync
 * forwards the stored permission and the link getter reads the stored contract info, so both
 * expect ViewReadyAsync to have run first.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Query;
using GetProjectById = Misazo.MeldeVan.Application.Project.Query.GetProjectById;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.App;
using System.Linq;
using MediatR;

namespace Misazo.MeldeVan.Module.Views.ProjectBoard;

public class ProjectBoardPresenter : Presenter<IProjectBoardView>
{
    private readonly Guid _projectId;
    private readonly IWorkspace _workspace;
    private readonly IPrint _print;
    private readonly IEventAggregator _events;
    private readonly IGeminiConnectedApp _geminiConnectedApp;
    private readonly IUser _user;
    private readonly IMediator _mediator;
    /// <summary>
    /// Set by ViewReadyAsync with customer and master project included, but replaced without those
    /// includes by ProjectChangedAsync.
    /// </summary>
    private Project _project;
    private GeminiConnectedContractInfo _geminiConnectedContract;
    /// <summary>
    /// Only ViewReadyAsync sets this; ShowViewAsync passes on whatever is stored, and a project
    /// change event leaves it as it was.
    /// </summary>
    private Domain.Custom.UserPermission _permission;

    public ProjectBoardPresenter(
        Guid projectId,
        IWorkspace workspace,
        IProjectBoardView view,
        IUser user,
        IPrint print,
        IEventAggregator events,
        IGeminiConnectedApp geminiConnectedApp,
        IMediator mediator,
        IModuleSettings moduleSettings)
        : base(view)
    {
        _projectId = projectId;
        _workspace = workspace;
        _user = user;
        _print = print;
        _events = events;
        _geminiConnectedApp = geminiConnectedApp;
        _mediator = mediator;

        // Presenter methods are passed positionally into the command; the SmartDok lambda reads
        // the setting on each call rather than once here, and the ! only silences the nullable
        // warning.
        View.WithCommand(new ProjectBoardViewCommand(
            ShowViewAsync,
            ViewReadyAsync,
            GetGeminiConnectedProjectLink,
            () => moduleSettings.UrlSmartDok!));

        // The subscription returned by SubscribeTask is handed to the view through DisposeWith.
        View.DisposeWith(
            events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync));
    }

    private async Task ViewReadyAsync()
    {
        _project = await _mediator.Send(new GetProjectById(_projectId) { IncludeCustomer = true, IncludeMasterProject = true });
        _geminiConnectedContract = await GetConnectedContractStatusAsync();
        _permission = await _mediator.Send(new GetUserPermission(_user.Id, _projectId));
        // Controls are enabled from the permission before the statistics query runs.
        View.EnableControls(_permission);

        var stat = await _mediator.Send(new GetProjectBoardStatistics(_project));
        // Relabels each hour row by resource type and stat type; for example, a Machine row of
        // type Addition gets AdditionMachineHours, and any pair outside the four listed falls to
        // TotalHours.
        foreach (var summaryTimeStat in stat.HourStat)
        {
            if (summaryTimeStat.ResourceType == Domain.Enums.ResourceType.Worker &&
                summaryTimeStat.Type == Domain.Custom.SummaryTimeStatType.Budget)
            {
                summaryTimeStat.TypeName = Resources.MainWorkerHours;
            }
            else if (summaryTimeStat.ResourceType == Domain.Enums.ResourceType.Machine &&
                     summaryTimeStat.Type == Domain.Custom.SummaryTimeStatType.Budget)
            {
                summaryTimeStat.TypeName = Resources.MainMachineHours;
            }
            else if (summaryTimeStat.ResourceType == Domain.Enums.ResourceType.Worker &&
                     summaryTimeStat.Type == Domain.Custom.SummaryTimeStatType.Addition)
            {
                summaryTimeStat.TypeName = Resources.AdditionWorkerHours;
            }
            else if (summaryTimeStat.ResourceType == Domain.Enums.ResourceType.Machine &&
                     summaryTimeStat.Type == Domain.Custom.SummaryTimeStatType.Addition)
            {
                summaryTimeStat.TypeName = Resources.AdditionMachineHours;
            }
            else
            {
                summaryTimeStat.TypeName = Resources.TotalHours;
            }
        }

        if (stat.ShowAdditionsStandardWarning)
        {
            View.ShowAdditionsStandardWarning();
        }

        // unread notes
        var unreadNotes = await _mediator.Send(new GetBudgetNoteRecipients
        {
            ProjectId = _project.Id,
            UserId = _user.Id,
            IsRead = false,
            TenantId = _user.TenantId
        })!;
        // Several recipient rows for one note collapse into one key: rows (B1,N1,null),
        // (B1,N1,null) and (B1,N2,A1) give two keys, so SetUnreadNotes receives 1 note without an
        // addition and 1 with one.
        var unreadAdditions = unreadNotes
            .GroupBy(p => (p.BudgetId, p.NoteId, p.AdditionId))
            .Select(p => p.Key)
            .ToArray();

        View.SetUnreadNotes(
            unreadAdditions.Count(p => p.AdditionId is null),
            unreadAdditions.Count(p => p.AdditionId is not null));
        View.SetProjectData(_project, _geminiConnectedContract);
        View.SetAmounts(
            stat.ContractPrice,
            stat.AdditionPrice,
            stat.InvoicedAmount,
            stat.DepositAmount,
            stat.OptionalAmount);
        View.SetHours(stat.HourStat, stat.UnspecifiedQuantity);
        View.SetChart(stat.InvoicedChartData, stat.CostChartData);
        View.SetInvoicingPlan(stat.InvoicingPlan);
        View.SetInvoices(stat.InvoiceData);
        View.SetAdditions(stat.ApprovedAdditions, stat.NotifiedAdditions);
    }

    /// <summary>
    /// Reloads the project without extra includes; an accompany letter is printed directly, and any
    /// other args type gets the workspace, project id and stored permission filled in before it is
    /// published.
    /// </summary>
    private async Task ShowViewAsync(ProjectArgs args)
    {
        var project = await _mediator.Send(new GetProjectById(_projectId));
        if (args is ShowAccompanyLetterArgs)
        {
            _print.AccompanyLetters(_workspace, project);
        }
        else
        {
            args.Workspace = _workspace;
            args.ProjectId = project.Id;
            args.UserPermission = _permission;
            _events.Publish(args);
        }
    }

    private Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync()
    {
        return _mediator.Send(new GetGeminiConnectedContractInfo(_projectId));
    }

    private async Task ProjectChangedAsync(ProjectChangedArgs args)
    {
        // Null args make the comparison false, so the event is ignored; only the stored fields are
        // refreshed, not the view.
        if (args?.ProjectId == _projectId)
        {
            _project = await _mediator.Send(new GetProjectById(_projectId));
            _geminiConnectedContract = await GetConnectedContractStatusAsync();
        }
    }

    private string GetGeminiConnectedProjectLink()
    {
        // Returns null when the contract is not connected or has no connected project id;
        // otherwise builds the budget contract link from that id.
        return !_geminiConnectedContract.IsGeminiConnected || _geminiConnectedContract.GeminiConnectedProjectId is not { } connectedProjectId
            ? null
            : _geminiConnectedApp.GetBudgetContractLink(connectedProjectId);
    }
}
