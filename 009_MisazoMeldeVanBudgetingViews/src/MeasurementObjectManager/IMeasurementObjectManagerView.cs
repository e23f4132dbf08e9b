using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager
{
    /// <summary>
    /// Creates the measurement object presenter scoped to a single project.
    /// </summary>
    public delegate IPresenter<IMeasurementObjectManagerView>
       MeasurementObjectManagerFactory(Guid projectId);

    /// <summary>
    /// The list manager dialog for the measurement objects of a project.
    /// </summary>
    public interface IMeasurementObjectManagerView :
        IViewWithCommand<IMeasurementObjectManagerViewCommand>,
        Module.Views.ListManager.IListManagerView
    {
    }
}
