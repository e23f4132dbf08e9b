/*
 * Declares a production plan view with one asynchronous refresh, plus a factory delegate that
 * builds its presenter from a project id and a UserPermission.
 */
using System;
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;

public interface IProductionPlanView : IViewWithCommand<IProductionPlanViewCommand>
{
  #region Methods

  Task RefreshDataAsync();

  #endregion
}

public delegate IPresenter<IProductionPlanView> ProductionPlanFactory(Guid projectId, UserPermission userPermission);
