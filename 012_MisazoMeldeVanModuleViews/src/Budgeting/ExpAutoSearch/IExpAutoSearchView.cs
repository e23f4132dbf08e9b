/*
 * Declares the ExpAutoSearch view contract and a delegate that returns its presenter for a
 * project, a focused budget, a selected budget list and a user permission. The presenter sets the
 * experience budgets, and the view reports applying experience through ApplyExpToPost.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.PostnrEditor;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ExpAutoSearch;

public delegate IPresenter<IExpAutoSearchView> ExpAutoSearchFactory(Project project, Budget focused, List<Budget> selected, UserPermission userPermission);

public interface IExpAutoSearchView : IViewWithCommand<IExpAutoSearchViewCommand>
{
    List<BudgetExperience> Budgets  { get; set; }
    /// <summary>
    /// Nullable, so callers must handle the case where the view has no project id.
    /// </summary>
    Guid? ProjectId                 { get; }
    bool ByProject                  { get; }
    SelectedChapterArgs SelectedChapter { get; }

    event EventHandler<ApplyExpToPostArgs> ApplyExpToPost;

    void SetMenu(bool stat);

    /// <summary>
    /// Takes the focused budget and the selection separately, as the factory does.
    /// </summary>
    Task SetBudgetAsync(Budget focused, List<Budget> selected);
}
