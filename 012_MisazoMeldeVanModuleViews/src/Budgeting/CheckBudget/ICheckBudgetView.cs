/*
 * Declares the check-budget view contract and a delegate that returns its presenter for a project
 * and an optional addition id. The presenter sends the view comparison results in three shapes and
 * cover statistics, and it can clear or disable the view. It reads the current project statistic
 * back from the view, and the view asks it to reload through the ReloadBudget event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Statistics.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.EventTopics;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CheckBudget;

public delegate IPresenter<ICheckBudgetView> CheckBudgetFactory(Project project, Guid? additionId);

public interface ICheckBudgetView : IViewWithCommand<ICheckBudgetViewCommand>
{
    void DisableView(bool disable);
    void SetResult(BudgetComparativeInfo stat);
    void SetResult2(List<BudgetComparativeInfo> list);
    void SetResult3(BudgetComparativeInfo list);
    void ClearData();
    /// <summary>
    /// A read-only property despite its name, so callers read it without calling a method.
    /// </summary>
    BudgetComparativeInfo GetCurProjectStat { get; }
    void DisableCompare(bool stat);
    Task SetAdditionAsync(Addition addition);
    void SetCoverResults(List<CoverStatInfo> list);
    event EventHandler<CheckBudgetArgs> ReloadBudget;
}
