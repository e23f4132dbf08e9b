/*
 * Windows Forms control showing summarised hour statistics in a grid, with a period picker, a
 * label for unspecified hours, and a print and help toolbar. All controls are built in the
 * constructor. Every action goes through the command interface. Data loads through the command's
 * ViewReadyAsync: under the progress bar when the view becomes ready or the period changes, and
 * without it on reload. Results are set through the write-only properties.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Statistics.Properties;
using GridView = Misazo.MeldeVan.Controls.GridView;

namespace Misazo.MeldeVan.Statistics.Views.TimeStatistics
{
    /// <summary>
    /// Hours registered on the project per resource and cost group for a period, with the hours
    /// registered without a specification shown apart.
    /// </summary>
    public class TimeStatisticsView : UserControlWithProgressBar, ITimeStatisticsView
    {
        private readonly ILayoutManager _layoutManager;
        private ITimeStatisticsViewCommand _command;
        private readonly BarManager barManager1 = new();
        private readonly Bar bar1 = new();
        private readonly StandaloneBarDockControl standaloneBarDockControl1 = new() { Dock = DockStyle.Top };
        private readonly BarButtonItem btnPrint = new();
        private readonly BarButtonItem btnHelp = new();
        private readonly PanelControl panelPeriod = new() { Dock = DockStyle.Top, Height = 32 };
        private readonly DateEdit dateFrom = new() { Dock = DockStyle.Left, Width = 120 };
        private readonly DateEdit dateTo = new() { Dock = DockStyle.Left, Width = 120 };
        private readonly LabelControl lblUnspecifiedHours = new() { Dock = DockStyle.Left, Width = 240 };
        private readonly GridControl gridControl1 = new() { Dock = DockStyle.Fill };
        private readonly GridView gridView1 = new();
        private readonly BindingSource bindSrcSummaryTimeStat = new();

        public TimeStatisticsView(ILayoutManager layoutManager, ITimeStatisticsViewCommand command)
        {
            _layoutManager = layoutManager;
            _command = command;

            gridControl1.MainView = gridView1;
            gridControl1.DataSource = bindSrcSummaryTimeStat;
            // Docked controls are added in reverse order, so the left docking shows From, To and
            // then the label, from left to right.
            panelPeriod.Controls.Add(lblUnspecifiedHours);
            panelPeriod.Controls.Add(dateTo);
            panelPeriod.Controls.Add(dateFrom);
            barManager1.Form = this;
            barManager1.Bars.Add(bar1);
            barManager1.Items.AddRange([btnPrint, btnHelp]);
            bar1.StandaloneBarDockControl = standaloneBarDockControl1;
            bar1.ItemLinks.Add(btnPrint);
            bar1.ItemLinks.Add(btnHelp);
            btnPrint.Caption = Resources.UnspecifiedHours;
            btnHelp.Caption = "?";
            // Added in reverse for the same reason: the toolbar docks topmost, the period panel
            // below it, and the grid fills the rest.
            Controls.Add(gridControl1);
            Controls.Add(panelPeriod);
            Controls.Add(standaloneBarDockControl1);

            // The handlers read _command at click time, so a command replaced later through
            // WithCommand takes effect.
            btnPrint.ItemClick += (_, _) => _command.Print();
            btnHelp.ItemClick += (_, _) => _command.ShowHelp(HelpChapters.HelpStatHours);
            // A changed period loads the statistics again.
            dateFrom.EditValueChanged += async (_, _) => { if (IsViewReady) await RefreshDataAsync(); };
            // Changes made before IsViewReady is true, such as setting the period during setup,
            // trigger no load.
            dateTo.EditValueChanged += async (_, _) => { if (IsViewReady) await RefreshDataAsync(); };
        }

        public void WithCommand(ITimeStatisticsViewCommand command) => _command = command;

        public List<SummaryTimeStat> SummaryTimeStatistics
        {
            set
            {
                // Rebinding the source and refreshing the grid shows the new list; the property
                // has no getter.
                bindSrcSummaryTimeStat.DataSource = value;
                gridView1.RefreshData();
            }
        }

        public decimal UnspecifiedHours
        {
            // The value is shown with two decimals in the current culture, for example 12.5 as
            // 12.50.
            set => lblUnspecifiedHours.Text = $"{Resources.UnspecifiedHours}: {value:N2}";
        }

        public DateTime? DateFrom
        {
            get => dateFrom.EditValue as DateTime?;
            set => dateFrom.EditValue = value;
        }

        public DateTime? DateTo
        {
            get => dateTo.EditValue as DateTime?;
            set => dateTo.EditValue = value;
        }

        protected override async Task ViewReadyAsync()
        {
            // The saved grid layout is applied before the first load; the custom report menu is
            // added afterwards and disposed together with the view.
            _layoutManager.ApplyLayout(gridView1);
            await RefreshDataAsync();
            btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t)).DisposeWhen(this);
        }

        /// <summary>
        /// Calls the command directly without the progress bar, whereas RefreshDataAsync wraps the
        /// same call in it.
        /// </summary>
        public override Task ReloadAsync() => _command.ViewReadyAsync();

        public Task RefreshDataAsync() => WithProgressBarAsync(_command.ViewReadyAsync);
    }
}
