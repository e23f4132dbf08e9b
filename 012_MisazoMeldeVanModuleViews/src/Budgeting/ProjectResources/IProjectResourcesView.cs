/*
 * Declares the project resources view contract and a delegate that returns its presenter for a
 * project and an addition. The presenter sets the resources, sub-resources and budget keys, and it
 * filters by budget keys. The view reports selections through ResourceSelected.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ProjectResources;

public delegate IPresenter<IProjectResourcesView> ProjectResourcesFactory(Project project, Addition addition);

public interface IProjectResourcesView : IViewWithCommand<IProjectResourcesViewCommand>
{
    /// <summary>
    /// The same Guid array type that Filter takes.
    /// </summary>
    Guid[] BudgetKeys                           { get; set; }
    List<ProjectResource> Resources             { get; set; }
    List<ProjectResource> SubResources          { get; set; }

    event EventHandler<ResourceSelectedArgs> ResourceSelected;

    void Reset();
    /// <summary>
    /// Takes the budget ids together with the addition, so both arrive in one asynchronous call.
    /// </summary>
    Task SetAdditionAsync(Addition addition, Guid[] budgetIds);
    void Filter(Guid[] budgetKeys);
}
