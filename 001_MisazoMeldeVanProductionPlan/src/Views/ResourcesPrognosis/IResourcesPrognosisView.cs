/*
 * Declares the resources prognosis view, which reloads its data with or without calculations,
 * exposes its budget ids and gets plans through a bool-taking event; its factory takes a whole
 * Project, not an id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ProductionPlan.Views.ResourcesPrognosis;

public interface IResourcesPrognosisView : IViewWithCommand<IResourcesPrognosisViewCommand>
{
  #region Methods

  Task ReloadDataAsync(bool withCalculations);

  Guid[] GetBudgetIds();

  #endregion

  #region Events

  event Func<bool, List<Domain.Entities.ProductionPlan>> GetProductionPlans;

  #endregion
}

public delegate IPresenter<IResourcesPrognosisView> ResourcesPrognosisFactory(Project project);
