/*
 * Post selector variant whose factory takes a project id and a Budget list; WithCommand attaches a
 * measurement-specific command object.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.PostSelector.Measurement;

public delegate IPresenter<IMeasurementPostSelectorView> MeasurementPostSelectorFactory(
	Guid projectId,
	List<Budget> budgets
);

public interface IMeasurementPostSelectorView : IPostSelectorView
{
	void WithCommand(IMeasurementPostSelectorViewCommand command);
}
