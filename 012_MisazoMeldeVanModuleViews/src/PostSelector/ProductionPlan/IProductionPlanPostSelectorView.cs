/*
 * Post selector variant whose factory takes a project id and a plan id; WithCommand attaches a
 * production-plan-specific command object.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector.ProductionPlan;

public delegate IPresenter<IProductionPlanPostSelectorView> ProductionPlanPostSelectorFactory(
	Guid projectId,
	Guid planId
);

public interface IProductionPlanPostSelectorView : IPostSelectorView
{
	void WithCommand(IProductionPlanPostSelectorViewCommand command);
}
