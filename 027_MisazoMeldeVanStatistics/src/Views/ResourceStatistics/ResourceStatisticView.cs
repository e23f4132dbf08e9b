/*
 * Shows resource-group statistics in a top grid, with detail views for the focused group below:
 * resource summaries, posts, worker and machine hours, incoming invoices and a computed prognosis
 * panel. The view holds no data logic of its own. Its list properties swap lists into
 * BindingSources and refresh the grids, and its filter properties read the toolbar editors back.
 * User actions are forwarded to _command: show-mode toggles, the price-request radio, post
 * filters, row focus, print and help. Filter and radio handlers are attached only after the first
 * load in ViewReadyAsync. ShowPrognosis reads ResourceSummaries, IncomingInvoiceStats and
 * TimeworkStats, so these lists must already be set whenever a group is current.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Gesture;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Statistics.Properties;

#endregion

namespace Misazo.MeldeVan.Statistics.Views.ResourceStatistics
{
    [Localization("fe81cb0c-22b9-491e-902a-0de4127a01f3")]
    public partial class ResourceStatisticView : UserControlWithProgressBar, IResourceStatisticView
    {
        #region Private Fields

        /// <summary>
        /// Applies stored grid layouts to the four detail grids in ViewReadyAsync; the top group
        /// grid is not passed to it.
        /// </summary>
        private readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Not readonly, because WithCommand can replace it after construction.
        /// </summary>
        private IResourceStatisticViewCommand _command;

        #endregion

        #region Public Properties

        /// <summary>
        /// Write-only; it reveals the red wrong-additions button, which the designer hides by
        /// default.
        /// </summary>
        public bool HasWrongAdditions
        {
            set => btnWrongAdditions.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public List<StatResource> ResourceGroupSummaries
        {
            // Before any list is assigned, DataSource still holds the designer's type object, so
            // the "as" cast yields null.
            get => bindSrcStatResource.DataSource as List<StatResource>;
            set
            {
                bindSrcStatResource.DataSource = value;
                // Refreshing the view makes the grid and its footer summaries redraw for the new
                // list.
                grdvResourceGroup.RefreshData();
            }
        }

        /// <summary>
        /// Null when the list is empty or not yet assigned; every caller passes this on to _command
        /// or checks it first.
        /// </summary>
        public StatResource CurrentResourceGroupSummary => bindSrcStatResource.Current as StatResource;

        public List<ResourceSummary> ResourceSummaries
        {
            get => bindSrcResourceSummary.DataSource as List<ResourceSummary>;
            set
            {
                bindSrcResourceSummary.DataSource = value;
                grdvResourceSummary.RefreshData();
            }
        }

        public List<ResourceSummary> ResourceSummariesByPost
        {
            get => bindSrcResourceSummaryByPost.DataSource as List<ResourceSummary>;
            set
            {
                bindSrcResourceSummaryByPost.DataSource = value;
                grdvResourceSummaryByPost.RefreshData();
            }
        }

        /// <summary>
        /// A null edit value, for example before any choice is made, maps to default(ResourceType).
        /// </summary>
        public ResourceType FilterResourceType => (ResourceType?)editResourceType.EditValue ?? default;

        /// <summary>
        /// Returns one of the "POST", "ADDITION" or "ALL" values added in the constructor, or null
        /// if nothing has been picked yet.
        /// </summary>
        public string FilterCountOrigin => editCountOrigin.EditValue as string;

        public List<StatTimework> TimeworkStats
        {
            get => bindSrcStatTimework.DataSource as List<StatTimework>;
            set
            {
                bindSrcStatTimework.DataSource = value;
                grdvTimeworkSummary.RefreshData();
            }
        }

        public List<StatIncomingInvoice> IncomingInvoiceStats
        {
            get => bindSrcStatIncomingInvoice.DataSource as List<StatIncomingInvoice>;
            set
            {
                bindSrcStatIncomingInvoice.DataSource = value;
                grdvIncomingInvoice.RefreshData();
            }
        }

        public StatisticShowMode ShowMode
        {
            // The three toggle buttons share GroupIndex 1, so at most one is down; OWN is checked
            // before SUB, and ALL is the fallback.
            get
            {
                if (btnOWN.Down)
                {
                    return StatisticShowMode.ShowOwn;
                }
                else if (btnSUB.Down)
                {
                    return StatisticShowMode.ShowSub;
                }

                return StatisticShowMode.ShowAll;
            }
        }

        /// <summary>
        /// Direct unboxing relies on the designer's initial true value and on the bool radio items
        /// added in the constructor.
        /// </summary>
        public bool WithPriceRequest => (bool)radioWithPriceRequest.EditValue;

        #endregion

        #region Public Methods

        public ResourceStatisticView(ILayoutManager layoutManager, IResourceStatisticViewCommand command)
            : base()
        {
            _layoutManager = layoutManager;
            _command = command;
            InitializeComponent();
            // Hidden at start; ReloadMainGrid shows it only in sub mode with the price request
            // set.
            this.colTender.Visible = false;
            repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("POST", Resources.OriginalBudget));
            repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("ADDITION", Resources.AdditionsBudget));
            repositoryItemRadioGroup1.Items.Add(new RadioGroupItem("ALL", Resources.All));
            // The designer's resource-based radio items are replaced with real bool values, so the
            // cast in WithPriceRequest always sees a bool.
            repositoryItemRadioGroup2.Items.Clear();
            repositoryItemRadioGroup2.Items.Add(new RadioGroupItem(true, Resources.Yes));
            repositoryItemRadioGroup2.Items.Add(new RadioGroupItem(false, Resources.No));
            btnWrongAdditions.OnAsyncItemClick((_, _) => _command.PrintWrongAdditionAsync(), true);
        }

        public void WithCommand(IResourceStatisticViewCommand command)
        {
            _command = command;
        }

        protected override async Task ViewReadyAsync()
        {
            // Data is loaded before the handlers below are attached, so this first load does not
            // trigger FilterPosts or ReloadMainGrid.
            await WithProgressBarAsync(_command.ViewReadyAsync);
            editResourceType.EditValueChanged += PostFilter_EditValueChanged;
            editCountOrigin.EditValueChanged += PostFilter_EditValueChanged;
            radioWithPriceRequest.EditValueChanged += radioWithPriceRequest_EditValueChanged;
            // These copy the pending value straight into the bar items, whose EditValueChanged
            // handlers then filter or reload at once.
            repositoryItemRadioGroup1.EditValueChanging += repositoryItemRadioGroup1_EditValueChanging;
            repositoryItemRadioGroup2.EditValueChanging += repositoryItemRadioGroup2_EditValueChanging;

            _layoutManager.ApplyLayout(grdvIncomingInvoice);
            _layoutManager.ApplyLayout(grdvResourceSummary);
            _layoutManager.ApplyLayout(grdvResourceSummaryByPost);
            _layoutManager.ApplyLayout(grdvTimeworkSummary);
            // An "All" entry with only Text set goes first, followed by the ordered enum items.
            bindSrcResourceType.DataSource = new[]
            {
                new ListItem()
                {
                    Text = Resources.All
                }
            }.Concat(EnumExtensions.ToOrderedListItem(ResourceType.Undefined))
             .ToList();
            // The reports menu is tied to this view's lifetime and runs each report under the
            // progress bar.
            btnPrint.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t)).DisposeWhen(this);
        }

        /// <summary>
        /// Unlike RefreshDataAsync, this reload shows no progress bar.
        /// </summary>
        public override Task ReloadAsync() => _command.ViewReadyAsync();
        #endregion

        #region Private Methods

        private void btnALL_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReloadMainGrid();
        }

        private void btnOWN_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReloadMainGrid();
        }

        private void btnSUB_ItemClick(object sender, ItemClickEventArgs e)
        {
            ReloadMainGrid();
        }

        private void radioWithPriceRequest_EditValueChanged(object sender, EventArgs e)
        {
            ReloadMainGrid();
        }

        private void repositoryItemRadioGroup1_EditValueChanging(object sender, ChangingEventArgs e)
        {
            editCountOrigin.EditValue = e.NewValue;
        }

        private void repositoryItemRadioGroup2_EditValueChanging(object sender, ChangingEventArgs e)
        {
            radioWithPriceRequest.EditValue = e.NewValue;

        }

        private void grdvResourceGroup_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _command.SelectedResourceGroupChanged(this.CurrentResourceGroupSummary);
        }

        private void grdvResourceGroup_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            // The margin total is computed from the list totals rather than by summing per-row
            // percentages. With income 200 and prognosis 150 it gives (1 - 0.75) * 100 = 25. Zero
            // income yields 0 instead of dividing by zero.
            if (e.IsTotalSummary && e.SummaryProcess == CustomSummaryProcess.Finalize && e.Item == colContributionMarginPrognosis.SummaryItem && ResourceGroupSummaries != null)
            {
                var income = ResourceGroupSummaries.Sum(p => p.Income);
                var prognosis = ResourceGroupSummaries.Sum(p => p.Prognosis);
                e.TotalValue = income != 0 ? (1 - prognosis / income) * 100 : 0;
            }
        }

        private void PostFilter_EditValueChanged(object sender, EventArgs e)
        {
            // Both the resource-type and count-origin filters re-filter the posts of the current
            // group.
            _command.FilterPosts(this.CurrentResourceGroupSummary);
        }

        private void btnPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            _command.Print();
        }

        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            _command.ShowHelp(HelpChapters.HelpStatResources);
        }

        private void xtraTabControl2_CustomHeaderButtonClick(object sender, DevExpress.XtraTab.ViewInfo.CustomHeaderButtonEventArgs e)
        {
            // The button tag comes from the localized resources; only a "Help" tag is handled.
            if (e.Button.Tag.ToString() == "Help")
            {
                // Matches the page Name strings set in the designer, so renaming a page silently
                // disables its help.
                switch (((XtraTabPage)e.ActivePage).Name)
                {
                    case "tabCalculatedCost":
                        _command.ShowHelp(HelpChapters.HelpStatChapterCalculatedValues);
                        break;
                    case "tabPosts":
                        _command.ShowHelp(HelpChapters.HelpStatChapterPosts);
                        break;
                    case "tabHours":
                        _command.ShowHelp(HelpChapters.HelpStatHours);
                        break;
                    case "tabInvoices":
                        _command.ShowHelp(HelpChapters.HelpStatInvoices);
                        break;
                    case "tabPrognosis":
                        _command.ShowHelp(HelpChapters.Prognosis);
                        break;
                }
            }
        }

        public void ShowPrognosis()
        {
            if (this.CurrentResourceGroupSummary != null)
            {
                // Corrections, additions and completed cost come from the detail resource list of
                // the current group, not from the group row itself.
                var correctionSum = this.ResourceSummaries.Sum(c => c.CorrectionsCost);
                var additionsCost = this.ResourceSummaries.Sum(c => c.AdditionsCost);
                var completedCost = this.ResourceSummaries.Sum(c => c.CompletedCost);

                // Example: original 1000, corrections 100 and additions 50 give a corrected cost
                // of 1150; with completed 400, left is 750. Invoices 300 plus work 200 give a real
                // cost of 500, so the prognosis is 1250.
                var correctedCost = this.CurrentResourceGroupSummary.OriginalCost + correctionSum + additionsCost;
                var incomeAmount = this.IncomingInvoiceStats.Sum(c => c.Amount);
                var totalWorkCost = this.TimeworkStats.Sum(c => c.TotalCost);

                var leftCost = correctedCost - completedCost;
                var realCost = incomeAmount + totalWorkCost;

                editCostWithoutCover.EditValue = this.CurrentResourceGroupSummary.OriginalCost;
                editCorrectionSum.EditValue = correctionSum;
                editAdditionsCost.EditValue = additionsCost;
                editCorrectedCost.EditValue = correctedCost;
                editCompletedCost.EditValue = completedCost;
                editLeftCost.EditValue = leftCost;
                editIncoiceAmount.EditValue = incomeAmount;
                editTotalCost.EditValue = totalWorkCost;
                editRealCost.EditValue = realCost;
                // The remaining-cost field repeats leftCost in a second place on the panel.
                editRemainingCost.EditValue = leftCost;
                editPrognosis.EditValue = realCost + leftCost;
            }
            else
            {
                // With no group focused, every field is reset to zero so values from a previous
                // group do not linger.
                editCostWithoutCover.EditValue = 0;
                editCorrectionSum.EditValue = 0;
                editAdditionsCost.EditValue = 0;
                editCorrectedCost.EditValue = 0;
                editCompletedCost.EditValue = 0;
                editLeftCost.EditValue = 0;
                editIncoiceAmount.EditValue = 0;
                editTotalCost.EditValue = 0;
                editRealCost.EditValue = 0;
                editRemainingCost.EditValue = 0;
                editPrognosis.EditValue = 0;
            }

        }

        public Task RefreshDataAsync()
        {
            return WithProgressBarAsync(_command.ViewReadyAsync);
        }

        private void ReloadMainGrid()
        {
            // Sub mode hides the hours tab, and shows the offered and not-delivered columns and
            // the price-request radio.
            tabHours.PageVisible = ShowMode != StatisticShowMode.ShowSub;
            colOfferedCost.Visible = colNotDelivered.Visible = radioWithPriceRequest.Enabled = ShowMode == StatisticShowMode.ShowSub;
            colTender.Visible = ShowMode == StatisticShowMode.ShowSub && WithPriceRequest;

            // The command loads the groups for the current mode and price-request setting before
            // the first row is focused.
            _command.LoadResourceGroups();

            // With an empty result nothing is focused, and _command gets no selection notice.
            if (grdvResourceGroup.RowCount > 0)
            {
                grdvResourceGroup.FocusedRowHandle = 0;
                // The explicit call covers the case where row 0 was already focused, so no
                // FocusedRowChanged would fire.
                _command.SelectedResourceGroupChanged(this.CurrentResourceGroupSummary);
            }
        }
        #endregion
    }
}
