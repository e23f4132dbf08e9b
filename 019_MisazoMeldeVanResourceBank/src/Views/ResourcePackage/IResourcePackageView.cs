/*
 * Contract for the resource-package list. The presenter sets the packages, permission and project
 * mode, reads the focused package and can reset the view.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourcePackage
{
    public interface IResourcePackageView : IViewWithCommand<IResourcePackageViewCommand>
    {
        List<Misazo.MeldeVan.Domain.Entities.ResourcePackage> Packages { get; set; }
        Misazo.MeldeVan.Domain.Entities.ResourcePackage FocusedPackage { get; }
        /// <summary>
        /// Both package events are Action delegates that carry the package itself rather than a
        /// sender and EventArgs.
        /// </summary>
        event Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> FocusedPackageChanged;

        /// <summary>
        /// Raised with the package to add, so subscribers need no further lookup of the focused
        /// package.
        /// </summary>
        event Action<Misazo.MeldeVan.Domain.Entities.ResourcePackage> AddPackageToProject;

        void SetPermission(bool readOnly);

        void Reset();

        void SetProjectMode();
    }

    public delegate IPresenter<IResourcePackageView> ResourcePackageFactory();

}
