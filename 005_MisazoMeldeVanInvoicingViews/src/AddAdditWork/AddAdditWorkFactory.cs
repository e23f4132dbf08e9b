/*
 * Delegate that creates an IAddAdditWork presenter bound to one project id.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.AddAdditWork;

public delegate IPresenter<IAddAdditWork> AddAdditWorkFactory(Guid projectId);
