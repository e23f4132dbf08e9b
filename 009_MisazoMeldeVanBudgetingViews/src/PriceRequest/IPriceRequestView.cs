/*
 * Declares a price request dialog, built from a project id, a subcontractor list and a tender,
 * whose Show returns a WinForms DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Budgeting.Views.PriceRequest
{
    public delegate IPresenter<IPriceRequestView> PriceRequestFactory(
        System.Guid projectId,
        List<Domain.Entities.Subcontractor> subcontractors,
        Tender tender);

    public interface IPriceRequestView :
        IViewWithCommand<IPriceRequestViewCommand>
    {
        /// <summary>
        /// Holds pairs of the same type that IOffersView.GetPostSortInfo returns.
        /// </summary>
        KeyValuePair<string, bool>[] SortInfo { get; set; }
        DialogResult Show();
        void SetSendOrderMode();
    }
}
