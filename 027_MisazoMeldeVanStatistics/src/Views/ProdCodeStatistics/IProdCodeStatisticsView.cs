/*
 * Declares the production-code statistics view: the presenter pushes a list through the write-only
 * ProdCodeStat setter and can ask for an asynchronous refresh.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Application.Statistics.Models;

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics
{
    public interface IProdCodeStatisticsView : IViewWithCommand<IProdCodeStatisticsViewCommand>
    {
        List<ProductionCodeStatistics> ProdCodeStat { set; }
        Task RefreshDataAsync();
    }
}
