/*
 * Delegate that creates an IAdditionView presenter for a given project id.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition;

public delegate IPresenter<IAdditionView> AdditionFactory(Guid projectId);
