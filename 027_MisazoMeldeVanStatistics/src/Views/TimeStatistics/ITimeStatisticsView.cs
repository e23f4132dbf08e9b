/*
 * Declares the time statistics view: the presenter pushes summaries and unspecified hours through
 * write-only setters and calls RefreshDataAsync to reload.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Statistics.Views.TimeStatistics
{
    public interface ITimeStatisticsView : IViewWithCommand<ITimeStatisticsViewCommand>
    {
        List<SummaryTimeStat> SummaryTimeStatistics { set; }
        decimal UnspecifiedHours { set; }
        /// <summary>
        /// Nullable and readable both ways, so either bound of the range can be left unset or set
        /// by the presenter.
        /// </summary>
        DateTime? DateFrom { get; set; }
        DateTime? DateTo { get; set; }

        Task RefreshDataAsync();
    }
}
