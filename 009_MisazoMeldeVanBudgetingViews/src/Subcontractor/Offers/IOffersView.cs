/*
 * Declares a per-project offers view that takes a tender and a subcontractor asynchronously,
 * updates and filters offers and posts, and exposes post sort info.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers
{
    public delegate IPresenter<IOffersView> OffersFactory(Guid projectId);

    public interface IOffersView :
        IViewWithCommand<IOffersViewCommand>
    {
        /// <summary>
        /// OnAsyncTenderChanged wraps this event, and OnAsyncRemoveFromBudget wraps
        /// RemoveFromBudget.
        /// </summary>
        event EventHandler<Tender> TenderChanged;

        event EventHandler OffersChanged;

        event EventHandler RemoveFromBudget;

        Task SetTenderAsync(Tender tender);

        Task SetSubcontractorAsync(Misazo.MeldeVan.Domain.Entities.Subcontractor subcontractor);

        void UpdateOffers();

        void FilterPosts(String type);

        void ToggleControls();

        /// <summary>
        /// Returns pairs of the same type as IPriceRequestView.SortInfo.
        /// </summary>
        KeyValuePair<string, bool>[] GetPostSortInfo();
   }
}
