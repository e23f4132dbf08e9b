/*
 * Builds a comparison between one project and the most recent other projects. The handler reads up
 * to Count other projects from the database, newest first, and keeps only their id, name, status
 * and creation time. For each one it asks the injected budget handler for budget figures and
 * stamps them with that project's name, status and date. If the request carries figures for the
 * current project, it pools the others' contribution margins and total costs into one markup
 * percentage. It then reports how far the current project's markup and income lie from that
 * figure.
 */
namespace Misazo.MeldeVan.Application.Statistics.Query;

using global::System.Text;
using global::System.ComponentModel.DataAnnotations;
using global::System.ComponentModel.DataAnnotations.Schema;
using global::System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using System.Linq;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Expressions;
using MediatR;
using Misazo.MeldeVan.Common.Extensions;
using Microsoft.Extensions.Options;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Statistics.Models;

public class GetProjectComparativeInfoResult
{
    public BudgetComparativeInfo Difference { get; set; } = new BudgetComparativeInfo();
    public List<BudgetComparativeInfo> LastInfo { get; set; } = new List<BudgetComparativeInfo>();
}

/// <summary>
/// ProjectId is left out of the comparison set. Count caps how many projects are compared, and zero
/// gives an empty list. A null Info skips the difference step, so Difference keeps its default
/// values.
/// </summary>
public record GetProjectComparativeInfo(Guid ProjectId, int Count, BudgetComparativeInfo Info) : IRequest<GetProjectComparativeInfoResult> { };

public class GetProjectComparativeInfoHandler : IRequestHandler<GetProjectComparativeInfo, GetProjectComparativeInfoResult>
{
    IApplicationDbContext _db;
    /// <summary>
    /// Called once per listed project, one after another, so the number of budget lookups grows
    /// with Count.
    /// </summary>
    IRequestHandler<GetBudgetComparativeInfo, BudgetComparativeInfo> _budgetInfoHandler;

    public GetProjectComparativeInfoHandler(IApplicationDbContext db, IRequestHandler<GetBudgetComparativeInfo, BudgetComparativeInfo> budgetInfoHandler)
    {
        _db = db;
        _budgetInfoHandler = budgetInfoHandler;
    }
    
    public async Task<GetProjectComparativeInfoResult> Handle(GetProjectComparativeInfo request, CancellationToken cancel)
    {
        var result = new GetProjectComparativeInfoResult();
        
        // get last projects, not equal to active one
        var lastProjects = await _db.Project
            .Where( p => p.Id != request.ProjectId && p.Created < DateTime.Now )
            .OrderByDescending(p => p.Created)
            .Take(request.Count)
            .Select(p => new { p.Id, p.Name, Status = p.ProjectStatus, p.Created }).ToListAsync(cancel).ConfigureAwait(false);
        
        foreach (var last in lastProjects)
        {
            var info = await _budgetInfoHandler.Handle(new GetBudgetComparativeInfo(last.Id), cancel).ConfigureAwait(false);
            info.ProjectName = last.Name;
            info.Status = last.Status.GetName()!;
            info.Created = last.Created;
            
            result.LastInfo.Add(info);
        }
        
        // calculate difference
        if(request.Info != null)
        {
            // The "average" is a pooled ratio, not a mean of percentages. For example, margins 20
            // and 30 on totals 100 and 200 give 50 / 300 * 100 = 16.67%.
            var averageCost = result.LastInfo.Sum(c => c.ContributionMargin);
            var averageTotal = result.LastInfo.Sum(c => c.TotalCost);
            // With no other projects, or with all totals zero, this is 0, so MarkupPercentDiff
            // equals the current project's own markup.
            var averagePercent =  averageTotal == 0 ? 0 : (averageCost / averageTotal) * 100;
            
            result.Difference.AverageMarkupPercent = averagePercent;   
            // Continuing the example, a current markup of 25% gives a difference of 8.33 points.
            result.Difference.MarkupPercentDiff = request.Info.MarkupPercent - averagePercent;
            // When the current total cost is zero, IncometDiff keeps its default value. Otherwise
            // the point difference is turned into an amount: 8.33 * 1000 / 100 = 83.3.
            if(request.Info.TotalCost != 0)
                result.Difference.IncometDiff = result.Difference.MarkupPercentDiff * request.Info.TotalCost / 100 !;
        }
        
        return result;
    }
}
