/*
 * Declares the cost group view contract and a delegate that returns its presenter for a project.
 * The presenter loads groups and shows errors, and the view reports selections through
 * CostGroupSelected.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.CostGroups;

public delegate IPresenter<ICostGroupView> CostGroupFactory(Project project);

public interface ICostGroupView : IViewWithCommand<ICostGroupViewCommand>
{
    event EventHandler<CostGroupSelectedArgs> CostGroupSelected;

    void LoadGroups(List<CostGroup> groups);
    void ShowError(string msg, string title = null);
}
