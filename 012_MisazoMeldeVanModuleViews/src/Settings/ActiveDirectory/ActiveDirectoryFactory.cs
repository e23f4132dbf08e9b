/*
 * A parameterless factory delegate that produces a presenter for IActiveDirectoryView.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

public delegate IPresenter<IActiveDirectoryView> ActiveDirectoryFactory();
