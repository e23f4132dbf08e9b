/*
 * View contract for an addition form exposing a look-up worker and settable addition groups; its
 * presenter factory needs only a project, no addition spec.
 */
using System.Collections.Generic;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular
{
    public delegate IPresenter<IRegularView> RegularFactory(Project project);

    public interface IRegularView : IViewWithCommand<IRegularViewCommand>, IAddition
    {
        Module.Controls2.ILookUpWorker LookUpWorker { get; }

        List<AdditionGroup> AdditionGroups { get; set; }
    }
}
