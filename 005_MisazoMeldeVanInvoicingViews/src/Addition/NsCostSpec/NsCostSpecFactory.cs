/*
 * Delegate that creates an INsCostSpecView presenter for a given AdditionSpec value.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec;

public delegate IPresenter<INsCostSpecView> NsCostSpecFactory(AdditionSpec spec);
