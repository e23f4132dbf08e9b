using System;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector
{
    /// <summary>
    /// Creates the post selector for one tender in a project; additionId may be null.
    /// </summary>
    public delegate IPresenter<IPostSelectorView> PostSelectorFactory(
        Guid projectId, Guid tenderId, Guid? additionId);

    /// <summary>
    /// Dialog that picks the budget posts of a tender.
    /// </summary>
    public interface IPostSelectorView : IViewWithCommand<IPostSelectorViewCommand>, IView, Controls.IDialog
    {
    }
}
