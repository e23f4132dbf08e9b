/*
 * Declares the sub-quantities view contract and a delegate that returns its presenter for a
 * read-only project. The presenter sets the budget, the editability and a shared BudgetCalculator.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;

public delegate IPresenter<ISubQuantitiesView> SubQuantitiesFactory(IReadonlyProject project);

public interface ISubQuantitiesView : IViewWithCommand<ISubQuantitiesViewCommand>
{
    /// <summary>
    /// Readable and writable, so the view and the presenter can hold the same calculator instance.
    /// </summary>
    BudgetCalculator Calculator { get; set; }

    event Action<bool> RaiseBudgetListChangedEvents;

    void SetBudget(Budget budget);
    void SetViewState(bool editable);
    void HideHeader();
}
