/*
 * Declares the resource cover dialog contract and a delegate that returns its presenter for a
 * project id. The view is also an IDialog, and the presenter fills it with resources and resource
 * groups.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ResourceCover;

public delegate IPresenter<IResourceCoverView> ResourceCoverFactory(Guid projectId);

public interface IResourceCoverView : IViewWithCommand<IResourceCoverViewCommand>, IDialog
{
    /// <summary>
    /// Set-only, while Resources can also be read back after editing.
    /// </summary>
    List<ResourceGroup> ResourceGroups          { set; }
    List<Resource> Resources                    { get; set; }

    void ShowWarning(string msg, string title = null);
}
