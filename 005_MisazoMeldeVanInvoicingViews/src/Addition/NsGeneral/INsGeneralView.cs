/*
 * View contract for an addition form with a look-up worker and an editable list of addition
 * groups, built through a factory delegate.
 */
using System.Collections.Generic;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral
{
    public delegate IPresenter<INsGeneralView> NsGeneralFactory(AdditionSpec spec, Project project);

    public interface INsGeneralView : IViewWithCommand<INsGeneralViewCommand>, IAddition
    {
        Module.Controls2.ILookUpWorker LookUpWorker { get; }

        List<AdditionGroup> AdditionGroups { get; set; }
    }
}
