/*
 * Declares the resource statistics view. The presenter reads the filter choices (resource type,
 * count origin, show mode, price-request flag) and pushes group, resource, per-post, timework and
 * incoming-invoice lists back through write-only setters.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics
{
    public interface IResourceStatisticView : IViewWithCommand<IResourceStatisticViewCommand>
    {
        /// <summary>
        /// Read-only: the view holds which group is current, and the presenter can only query it.
        /// </summary>
        StatResource CurrentResourceGroupSummary { get; }

        List<StatResource> ResourceGroupSummaries { set; }

        List<ResourceSummary> ResourceSummaries { set; }

        List<ResourceSummary> ResourceSummariesByPost { set; }

        ResourceType FilterResourceType { get; }
        string FilterCountOrigin { get; }
        List<StatTimework> TimeworkStats { set; }
        List<StatIncomingInvoice> IncomingInvoiceStats { set; }
        StatisticShowMode ShowMode { get; }

        bool WithPriceRequest { get; }

        bool HasWrongAdditions { set; }

        void ShowPrognosis();

        Task RefreshDataAsync();
    }
}
