/*
 * Builds the resource statistics screen for one project. ViewReadyAsync fetches resource groups,
 * timework, incoming invoice and wrong addition statistics through the mediator and caches them in
 * fields. The other methods build the view's lists from that cache. ViewReadyAsync must therefore
 * run before the other handlers produce anything. A selection change recomputes the resource
 * summaries, weekly timework, invoices and post list for the chosen group. The constructor hands
 * these private methods to the view as a ResourceStatisticViewCommand.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Statistics.Properties;
using ApplicationModule = Misazo.MeldeVan.Domain.Enums.AppModule;

namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics;

/// <summary>
/// Every member has a body that does nothing or returns a completed task or an empty list, so an
/// implementer can leave out any member.
/// </summary>
[DelegatingContractImplementation]
public interface IResourceStatisticViewCommand : ICommand
{
    public Task ViewReadyAsync()
    {
        return Task.CompletedTask;
    }

    /// <summary>
    ///     Method for updating the view when different resource group is selected
    /// </summary>
    /// <param name="resource">Selected resource group</param>
    public void SelectedResourceGroupChanged(StatResource resource)
    {
        // empty on purpose
    }
    
    /// <summary>
    ///     Method for printing statistic
    /// </summary>
    public void Print()
    {
        // empty on purpose
    }

    /// <summary>
    ///     Load resource groups summary.
    /// </summary>
    public void LoadResourceGroups()
    {
        // empty on purpose
    }

    /// <summary>
    ///     Filter posts by current selected statistic type
    /// </summary>
    public void FilterPosts(StatResource resource)
    {
        // empty on purpose
    }

    public void ShowHelp(HelpChapters chapter)
    {
        // empty on purpose
    }

    public Task<List<ICustomReportSource>> GetCustomReportsAsync()
    {
        // Default when no report source is supplied: a new empty list on each call.
        return Task.FromResult(new List<ICustomReportSource>());
    }

    public Task PrintWrongAdditionAsync()
    {
        return Task.CompletedTask;
    }
}

public class ResourceStatisticPresenter : Presenter<IResourceStatisticView>
{
    private readonly Guid _projectId;
    private readonly IPrint _print;
    private readonly IMediator _mediator;
    /// <summary>
    /// These caches start empty, so any handler called before ViewReadyAsync shows empty lists.
    /// </summary>
    private List<StatResource> _resourceGroups = new();
    private List<StatTimework> _timeworkStats = new();
    private List<StatIncomingInvoice> _incomingInvoiceStats = new();
    private List<WrongAddition> _wrongAdditionStats = new();
        
    public ResourceStatisticPresenter(Guid projectId, IResourceStatisticView view, IPrint print, ICustomReportService customReport, IOnlineHelp help, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _print = print;
        _mediator = mediator;
        // The custom report callback sets ProjectId to this presenter's project on each configured
        // report.
        View.WithCommand(new ResourceStatisticViewCommand(
            viewReadyAsync: ViewReadyAsync,
            selectedResourceGroupChanged: SelectedResourceGroupChanged,
            print: Print,
            loadResourceGroups: LoadResourceGroups,
            filterPosts: FilterPosts,
            showHelp: help.Open,
            getCustomReportsAsync: () => customReport.GetReportsAsync(ApplicationModule.ResourceStatistics, c => c.ProjectId = projectId),
            printWrongAdditionAsync: PrintWrongAdditionAsync));
    }

    private async Task ViewReadyAsync()
    {
        var request = new GetResourceGroupStatistics(_projectId);
        _resourceGroups = await _mediator.Send(request);
        
        var timeworkRequest = new GetTimeworkStatisticsByResourceGroup(_projectId);
        _timeworkStats = await _mediator.Send(timeworkRequest);

        var invoiceRequest = new GetIncomingInvoiceStatisticsByResourceGroup(_projectId);
        _incomingInvoiceStats = await _mediator.Send(invoiceRequest);
        
        // Blank names become Resources.Unspecified. Because Name is a grouping key in
        // GetResourceGroupSummaryList, rows with a null name and rows with an empty name for the
        // same customer and group then merge into one.
        _resourceGroups.ForEach(p =>
        {
            if (string.IsNullOrEmpty(p.Name))
            {
                p.Name = Resources.Unspecified;
            }
        });
        
        // The group list is set before the current selection is applied. The wrong addition query
        // runs last, so HasWrongAdditions is set only after the lists are filled.
        LoadResourceGroups();
        SelectedResourceGroupChanged(View.CurrentResourceGroupSummary);
        var wrongAdditions = new GetWrongAdditionStats(_projectId);
        _wrongAdditionStats = await _mediator.Send(wrongAdditions);
        View.HasWrongAdditions = _wrongAdditionStats.Count > 0;
    }
    
    private void LoadResourceGroups()
    {
        View.ResourceGroupSummaries = GetResourceGroupSummaryList(View.ShowMode, View.WithPriceRequest);
    }

    private void SelectedResourceGroupChanged(StatResource stat)
    {
        if (stat != null)
        {
            // In Timework mode only cost rows without a customer are counted. Rows sharing Id,
            // Name and Unit are then summed, so quantities 2 and 3 become one summary with 5.
            var calcs = View.ShowMode == StatisticShowMode.Timework ? stat.CalculatedCosts.FindAll(p => !p.CustomerId.HasValue) : stat.CalculatedCosts;
            View.ResourceSummaries = calcs.GroupBy(p => new {
                p.Id,p.Name, p.Unit
            }).Select(p => new ResourceSummary
            {
                Name = p.Key.Name,
                Unit = p.Key.Unit,
                AdditionsCost = p.Sum(q => q.AdditionsCost),
                CompletedCost = p.Sum(q => q.CompletedCost),
                CalculatedQuantity = p.Sum(q => q.CalculatedQuantity),
                CorrectedQuantity = p.Sum(q => q.CorrectedQuantity),
                CorrectionsCost = p.Sum(q => q.CorrectionsCost),
                OriginalCost = p.Sum(q => q.OriginalCost)
            }).ToList();
            
            // Tender mode has no timework. Otherwise this group's rows are merged per week and
            // year, so two rows for the same week with 3 and 4 worker hours give one row with 7.
            View.TimeworkStats = View.ShowMode == StatisticShowMode.Tender ? new List<StatTimework>() :
                _timeworkStats.Where(p => p.ResourceGroupId == stat.ResourceGroupId).GroupBy(p =>new { p.Week, p.Year })
                    .Select(p => new StatTimework
                    {
                        Week = p.Key.Week,
                        Year = p.Key.Year,
                        WorkerCost = p.Sum(q => q.WorkerCost),
                        WorkerHours = p.Sum(q => q.WorkerHours),
                        MachineCost = p.Sum(q => q.MachineCost),
                        MachineHours = p.Sum(q => q.MachineHours)
                    })
                    .ToList();
            // Tender with price request matches customer and tender. Tender without it matches
            // customer and invoices of type Tender. Any other mode matches the resource group and
            // invoices of the current type, or of every type when the mode is All.
            View.IncomingInvoiceStats = View.ShowMode == StatisticShowMode.Tender
                ? View.WithPriceRequest
                    ? _incomingInvoiceStats.FindAll(p => p.CustomerId == stat.CustomerId && p.TenderId == stat.TenderId)
                    : _incomingInvoiceStats.FindAll(p => p.CustomerId == stat.CustomerId && p.Type == StatisticShowMode.Tender)
                : _incomingInvoiceStats.FindAll(p => p.ResourceGroupId == stat.ResourceGroupId && (p.Type == View.ShowMode || View.ShowMode == StatisticShowMode.All));
        }
        else
        {
            View.ResourceSummaries = new List<ResourceSummary>();
            View.TimeworkStats = new List<StatTimework>();
            View.IncomingInvoiceStats = new List<StatIncomingInvoice>();
        }

        // This runs on both branches, so a null selection also clears the post list.
        FilterPosts(stat);
        View.ShowPrognosis();
    }

    private void FilterPosts(StatResource stat)
    {
        if (stat != null)
        {
            var calcs = stat.CalculatedCosts;
            // The resource type filter applies before grouping. A value of zero or below keeps
            // every type.
            if (View.FilterResourceType > 0)
            {
                calcs = calcs.FindAll(p => p.ResourceType == View.FilterResourceType);
            }

            // Merges cost rows per budget, post number, description and addition flag, summing
            // quantities and corrected cost.
            calcs = calcs.GroupBy(p => new
            {
                p.BudgetId,
                p.PostNr,
                p.Description,
                p.IsAddition
            }).Select(p => new ResourceSummary
            {
                PostNr = p.Key.PostNr,
                Description = p.Key.Description,
                IsAddition = p.Key.IsAddition,
                CalculatedQuantity = p.Sum(q => q.CalculatedQuantity),
                CorrectedQuantity = p.Sum(q => q.CorrectedQuantity),
                CorrectedCost = p.Sum(q => q.CorrectedCost)
            }).ToList();
            
            // "POST" keeps only non-additions and "ADDITION" keeps only additions. Any other value
            // keeps both.
            switch (View.FilterCountOrigin)
            {
                case "POST":
                    calcs = calcs.FindAll(p => !p.IsAddition);
                    break;
                case "ADDITION":
                    calcs = calcs.FindAll(p => p.IsAddition);
                    break;
            }

            View.ResourceSummariesByPost = calcs;
        }
        else
        {
            View.ResourceSummariesByPost = new List<ResourceSummary>();
        }
    }

    private void Print()
    {
        // The print call passes false for the price request flag, so Tender mode always prints the
        // merged per-customer list, whatever the view shows.
        _print.ResourceStatistics(_projectId, GetResourceGroupSummaryList(View.ShowMode, false), View.ShowMode);
    }

    private Task PrintWrongAdditionAsync()
    {
        return _print.WrongAdditionAsync(_wrongAdditionStats, _projectId);
    }
    
    /// <summary>
    /// Keeps rows of the given mode, or all rows for All. Timework, and Tender with price request,
    /// return the rows unchanged. Every other case merges rows sharing customer, group and name:
    /// RealCost 100 and 50 become 150, and their CalculatedCosts are concatenated. Merged rows
    /// carry only the fields set here. TenderId is left unset, but only the price request path
    /// matches on it, and that path keeps rows unmerged.
    /// </summary>
    private List<StatResource> GetResourceGroupSummaryList(StatisticShowMode mode, bool withPriceRequest)
    {
        var statRes = _resourceGroups.AsEnumerable();
        if (mode != StatisticShowMode.All)
        {
            statRes = statRes.Where(p => p.ShowMode == mode);
        }
            
        if (mode == StatisticShowMode.Timework || (mode == StatisticShowMode.Tender && withPriceRequest))
        {
            return statRes.ToList();
        }
            
        return statRes.GroupBy(p => new {
            p.CustomerId,
            p.ResourceGroupId, 
            p.Name
        }).Select(p => new StatResource
        {
            CustomerId = p.Key.CustomerId,
            Name = p.Key.Name,
            ResourceGroupId = p.Key.ResourceGroupId,
            RealCost = p.Sum(q => q.RealCost),
            OfferedCost = p.Sum(q => q.OfferedCost),
            CalculatedCosts = p.SelectMany(q => q.CalculatedCosts).ToList()
        }).ToList();
    }
}
