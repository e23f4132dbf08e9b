/*
 * Declares a per-project changed-posts view that takes a tender, reports whether tender budgets
 * exist, and raises Accepted, which OnAsyncAccepted wraps.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts
{
    public delegate IPresenter<IChangedPostsView> ChangedPostsFactory(Guid projectId);

    public interface IChangedPostsView : 
        IViewWithCommand<IChangedPostsViewCommand>
    {
        event EventHandler Accepted;
        void SetTender(Tender tender);
        bool HasTenderBudgets();
    }
}
