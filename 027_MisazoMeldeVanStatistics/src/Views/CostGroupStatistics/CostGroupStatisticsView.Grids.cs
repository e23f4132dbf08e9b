/*
 * Fills the cost-group statistics grids from the currently selected summary cost group and from
 * the list of all cost group stats. Each grid is fed through its own binding source. The selected
 * group is shown as it is, and a totals object is summed across every group. Budget rows are split
 * into plain posts and grouped addition posts, and both receive the view's OnlyHours flag.
 * Calculation, hour and invoice lists are bound sorted for display.
 */
namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
    using System.ComponentModel;
    using System.Linq;
    using Misazo.MeldeVan.Controls;
    using Misazo.MeldeVan.Domain.Custom;


    public partial class CostGroupStatisticsView : UserControlWithProgressBar, ICostGroupStatisticsView
    {
        private void FillGrids()
        {
            // With no stats or no selected group, the method returns and the binding sources keep
            // whatever they held before.
            if (this.CostGroupStats.Count == 0 || this.CurrentSummaryCostGroup == null)
                return;

            this.tabCostGroup.Text = this.CurrentSummaryCostGroup.Description;

            // Assigning a new empty object first means the DataSource always changes, even when
            // the same group instance is assigned again.
            this.bindSrcStatCostGroupCurrent.DataSource = new StatCostGroup();
            this.bindSrcStatCostGroupCurrent.DataSource = this.CurrentSummaryCostGroup;

            var l = this.CostGroupStats;
            this.bindSrcStatCostGroupAll.DataSource = new StatCostGroup();
            // Each field is the sum over all groups, e.g. HoursCost of 10 and 5 gives 15; any
            // field not listed keeps its default.
            this.bindSrcStatCostGroupAll.DataSource = new StatCostGroup
            {
                OnlyHours = this.OnlyHours,

                AdditionsCost = l.Sum(p => p.AdditionsCost),
                AdditionsPrice = l.Sum(p => p.AdditionsPrice),

                CorrectedCost = l.Sum(p => p.CorrectedCost),
                CorrectedPrice = l.Sum(p => p.CorrectedPrice),

                OriginalCost = l.Sum(p => p.OriginalCost),
                OriginalPrice = l.Sum(p => p.OriginalPrice),

                ProducedCost = l.Sum(p => p.ProducedCost),

                InvoicesOwnCost = l.Sum(p => p.InvoicesOwnCost),
                InvoicesTenderCost = l.Sum(p => p.InvoicesTenderCost),

                HoursCost = l.Sum(p => p.HoursCost)
            };

            var budgetList = this.CurrentSummaryCostGroup.BudgetList.FindAll(p => !p.IsAddition);
            // FindAll builds a new list that holds the same row objects, so this sets OnlyHours on
            // the group's own budget rows.
            budgetList.ForEach(p => p.OnlyHours = this.OnlyHours);
            this.bindSrcBudgetPosts.DataSource = budgetList;

            // Addition rows with an equal SequenceNr, name, status and description merge into one
            // row whose amounts are summed, e.g. PostCost 100 and 50 give 150; SequenceNr itself
            // is not copied.
            var additionList =
                CurrentSummaryCostGroup.BudgetList.Where(p => p.IsAddition)
                    .GroupBy(p => new { p.SequenceNr, p.AdditionFullname, p.AdditionStatusName, p.Description })
                    .Select(p => new StatCostGroupRow
                    {
                        AdditionFullname = p.Key.AdditionFullname,
                        AdditionStatusName = p.Key.AdditionStatusName,
                        Description = p.Key.Description,

                        PostCost = p.Sum(q => q.PostCost),
                        PostCostHours = p.Sum(q => q.PostCostHours),

                        PostPrice = p.Sum(q => q.PostPrice),
                        PostPriceHours = p.Sum(q => q.PostPriceHours),

                        ProducedPrice = p.Sum(q => q.ProducedPrice),
                        ProducedPriceHours = p.Sum(q => q.ProducedPriceHours)
                    }).ToList();

            additionList.ForEach(p => p.OnlyHours = this.OnlyHours);
            this.bindSrcAdditionPosts.DataSource = additionList;

            this.bindSrcStatCostGroupCalc.DataSource =
                this.CurrentSummaryCostGroup.CalcList.OrderBy(p => p.ResourceGroupName).ToList();
            // Newest year first, and within a year the newest week first.
            this.bindSrcRealHours.DataSource =
                this.CurrentSummaryCostGroup.HourList.OrderByDescending(p => p.Year).ThenByDescending(p => p.Week)
                    .ToList();
            this.bindSrcStatIncomingInvoice.DataSource = this.CurrentSummaryCostGroup.InvoiceList;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
