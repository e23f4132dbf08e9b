using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject
{
    /// <summary>
    /// Creates the import presenter for a project; additionId is optional and file is the path to
    /// import.
    /// </summary>
    public delegate IPresenter<IImportProjectView> ImportProjectFactory(
       Project project,
       Guid? additionId,
       string file);

    /// <summary>
    /// Dialog that shows what an NS 3459 XML file holds and imports it into the project.
    /// </summary>
    public interface IImportProjectView : IViewWithCommand<IImportProjectViewCommand>, IView
    {
    }
}
