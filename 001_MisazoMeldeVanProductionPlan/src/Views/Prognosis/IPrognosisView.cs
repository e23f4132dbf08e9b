/*
 * Declares the prognosis view: it gets its plans through the GetProductionPlans event and
 * recalculates on request, and PrognosisFactory builds its presenter from a project id.
 */
using System;
using System.Collections.Generic;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ProductionPlan.Views.Prognosis;

public interface IPrognosisView : IViewWithCommand<IPrognosisViewCommand>
{
  #region Events

  event Func<List<Domain.Entities.ProductionPlan>> GetProductionPlans;

  #endregion

  #region Methods

  void CalculatePrognosis(bool reset = false);

  #endregion
}

public delegate IPresenter<IPrognosisView> PrognosisFactory(Guid projectId);
