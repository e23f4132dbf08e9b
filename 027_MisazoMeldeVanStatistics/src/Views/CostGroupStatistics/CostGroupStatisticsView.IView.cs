/*
 * Defines what the cost-group statistics view exposes to its presenter. It also maps the control's
 * IView members onto its own Size, Width, Height, IsViewReady, CreateControl and DisposeWith
 * through explicit implementations that only forward each call.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using System.Drawing;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
    public interface ICostGroupStatisticsView : IViewWithCommand<ICostGroupStatisticsViewCommand>
    {
        List<StatCostGroup> CostGroupStats { get; set; }

        StatisticShowMode SummaryType { get; }

        bool OnlyHours { get; }

        /// <summary>
        /// Write-only: the presenter sets this flag, but the view cannot report it back through the
        /// interface.
        /// </summary>
        bool HasWrongAdditions { set; }

        Task RefreshDataAsync();
    }

    public partial class CostGroupStatisticsView : UserControlWithProgressBar, ICostGroupStatisticsView
    {
        #region IView Members

        /// <summary>
        /// Through IView, Size has only a getter, so callers can read it but not resize by it;
        /// Width and Height stay settable.
        /// </summary>
        Size IView.Size
        {
            get { return Size; }
        }

        int IView.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        int IView.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        bool IView.IsViewReady
        {
            get { return IsViewReady; }
        }

        void IView.CreateControl()
        {
            CreateControl();
        }

        void IView.DisposeWith(IDisposable[] disposables)
        {
            DisposeWith(disposables);
        }

        #endregion
    }
}
