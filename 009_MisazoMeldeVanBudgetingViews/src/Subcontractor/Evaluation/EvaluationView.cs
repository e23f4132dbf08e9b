/*
 * A WinForms user control built on DevExpress that shows a tender's budget positions in a banded
 * grid, with one band per offer revision holding unit-cost and post-cost columns created at
 * runtime, plus a stacked bar chart of totals per revision. LoadTender binds the rows and calls
 * LoadSubcontractors. LoadSubcontractors rebuilds the dynamic bands, fills the revision selector,
 * recomputes each row's Compare flag and reloads the chart. Grid events then supply the unbound
 * cell values from the tender's offers, filter and sort rows, colour cells and compute footers
 * through the shared _summary dictionary. The PostNr sort handler is attached only after
 * ViewReadyAsync has fetched the budget comparer.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Evaluation
{
    [Localization("bdbf64bd-9175-4f37-b3f3-b19165c79263")]
    public class EvaluationView : UserControlWithProgressBar, IEvaluationView
    {
        #region Fields

        /// <summary>
        /// Supplies the budget comparer, the project number and the customer list used for band
        /// captions. It can be swapped later through WithCommand.
        /// </summary>
        private IEvaluationViewCommand _command;
        /// <summary>
        /// Null until LoadTender runs. Several grid handlers dereference it with `!`, so they rely
        /// on a tender having been loaded first.
        /// </summary>
        private Tender? _tender;
        /// <summary>
        /// Assigned in ViewReadyAsync and read only by the PostNr sort handler.
        /// </summary>
        private BudgetComparer? _budgetComparer;
        /// <summary>
        /// Running footer totals keyed by summary field name. Each entry is reset at Start, added
        /// to at Calculate and read at Finalize of the grid's custom summary pass.
        /// </summary>
        private readonly Dictionary<string, decimal> _summary = new();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.BarButtonItem btnExportXlsx;
        private DevExpress.XtraBars.BarCheckItem btnOnlyChecked;
        private DevExpress.XtraBars.BarCheckItem btnOnlyPriced;
        private DevExpress.XtraBars.BarEditItem btnSubcontractors;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraGrid.GridControl grdcTenderBudget;
        private Misazo.MeldeVan.Controls.BandedGridView grdvTenderBudget;
        private System.Windows.Forms.BindingSource bindSrcTenderBudget;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCompare;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colDescriptionText;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPostNr;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestedQuantity;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colRequestedUnitName;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsAlternative;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colIsOptional;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        #endregion

        #region Properties

        /// <summary>
        /// Forms the first part of the export file name.
        /// </summary>
        public string? Title { get; set; }

        /// <summary>
        /// These explicit IView members only forward to the base control.
        /// </summary>
        Size IView.Size => base.Size;

        int IView.Width { get => base.Width; set => base.Width = value; }

        int IView.Height { get => base.Height; set => base.Height = value; }

        bool IView.IsViewReady => base.IsViewReady;

        #endregion

        #region IView

        void IView.CreateControl()
        {
            base.CreateControl();
        }

        void IView.DisposeWith(IDisposable[] disposables)
        {
            base.DisposeWith(disposables);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// The command is stored before InitializeComponent runs. The export button is wired
        /// through OnAsyncItemClick so the click handler can await the project number.
        /// </summary>
        public EvaluationView(IEvaluationViewCommand command)
        {
            _command = command;

            this.InitializeComponent();

            btnExportXlsx.SuperTip = new ();
            btnExportXlsx.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx });
            btnExportXlsx.OnAsyncItemClick(btnExportXlsx_ItemClickAsync);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The comparer is awaited before the sort handler is subscribed, so the handler's
        /// `_budgetComparer!` is already set whenever it runs.
        /// </summary>
        protected override async Task ViewReadyAsync()
        {
            _budgetComparer = await _command.GetBudgetComparerAsync();
            grdvTenderBudget.CustomColumnSort += grdvTenderBudget_CustomColumnSort;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Buttons Event Handlers

        /// <summary>
        /// Builds the file name from title, tender name and project number joined by spaces. A null
        /// part becomes an empty string, which leaves doubled spaces. Cancelling the dialog does
        /// nothing; any exception from the export or from opening the file is shown as a save
        /// error.
        /// </summary>
        private async Task btnExportXlsx_ItemClickAsync(object? sender, ItemClickEventArgs e)
        {
            var title = Title;
            var tenderName = _tender?.Name;
            var projectNumber = await _command.GetProjectNumberAsync();
            var fileName = (title + " " + tenderName + " " + projectNumber).ReplaceFileNameInvalidChars();
            using var saveFileDialog = new SaveFileDialog { FileName = fileName + ".xlsx" };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    grdvTenderBudget.ExportToXlsx(saveFileDialog.FileName);

                    if (this.ShowYesNoQuestion(Misazo.MeldeVan.Controls.Properties.Resources.DoYouWantOpenFile))
                    {
                        OpenLink(saveFileDialog.FileName);
                    }
                }
                catch (Exception ex)
                {
                    this.ShowError(string.Format(Resources.SaveFileSystemError, ex.Message));
                }
            }
        }

        /// <summary>
        /// Both footer summaries and chart totals filter on this toggle, so both are recomputed.
        /// </summary>
        private void btnOnlyChecked_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.grdvTenderBudget.UpdateTotalSummary();
            this.LoadGraph();
        }

        /// <summary>
        /// RefreshData re-runs CustomRowFilter, which reads btnOnlyPriced.
        /// </summary>
        private void btnOnlyPriced_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            this.grdvTenderBudget.RefreshData();
        }

        /// <summary>
        /// Passing true keeps only the revisions checked in the selector and leaves the selector
        /// itself untouched.
        /// </summary>
        private void BtnSubcontractors_EditValueChanged(object? sender, EventArgs e)
        {
            this.LoadSubcontractors(true);
        }

        #endregion

        #region Grid Event Handlers

        /// <summary>
        /// Runs for every column but acts only on colPostNr, whose SortMode is Custom. Rows with a
        /// budget use the budget comparer; a row without a budget sorts before one with a budget,
        /// and two budget-less rows compare equal.
        /// </summary>
        private void grdvTenderBudget_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column != colPostNr)
            {
                return;
            }

            var x = (TenderBudget)e.RowObject1;
            var y = (TenderBudget)e.RowObject2;

            if (x.Budget != null && y.Budget != null)
            {
                e.Result = _budgetComparer!.Compare(x.Budget, y.Budget);
            }
            else if (x.Budget == null && y.Budget == null)
            {
                e.Result = 0;
            }
            else if (x.Budget == null && y.Budget != null)
            {
                e.Result = -1;
            }
            else if (x.Budget != null && y.Budget == null)
            {
                e.Result = 1;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Order matters because later assignments win. A row that is both alternative and optional
        /// ends with a LightBlue background and white text. The focused-row colours override
        /// everything else.
        /// </summary>
        private void grdvTenderBudget_CustomDrawCell(object? sender, RowCellCustomDrawEventArgs e)
        {
            var view = (GridView)sender!;

            var tenderBudget = view.GetRow(e.RowHandle) as TenderBudget;

            if (tenderBudget?.Budget != null)
            {
                if (tenderBudget.Budget.IsAlternative)
                {
                    e.Appearance.BackColor = Color.DarkBlue;
                    e.Appearance.ForeColor = Color.White;
                }

                if (tenderBudget.Budget.IsOptional)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                }
            }

            // Zero here also covers a revision with no offer for this position, since
            // CustomUnboundColumnData supplies zero in that case.
            if (e.Column.FieldName.StartsWith("UnitCost") ||
                e.Column.FieldName.StartsWith("PostCost"))
            {
                if ((decimal?)e.CellValue == decimal.Zero)
                {
                    e.Appearance.ForeColor = Color.Orange;
                }
            }

            if (e.RowHandle == view.FocusedRowHandle)
            {
                e.Appearance.BackColor = Color.RoyalBlue;
                e.Appearance.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Footers of the per-revision unit-cost columns hold percentages. Their background is made
        /// transparent and the default background painting is switched off.
        /// </summary>
        private void grdvTenderBudget_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            if (e.Column.Name.StartsWith("colUnitCost_"))
            {
                e.Appearance.BackColor = Color.Transparent;
                e.Appearance.FillRectangle(e.Cache, e.Bounds);
                e.Info.AllowDrawBackground = false;
            }
        }

        /// <summary>
        /// Handles the custom summaries of the dynamic columns. PostCost footers show a plain sum.
        /// UnitCost footers show that revision's total as a percentage of a reference total.
        /// </summary>
        private void grdvTenderBudget_CustomSummaryCalculate(object? sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            var view = (GridView)sender!;
            var item = (GridSummaryItem)e.Item;
            var fieldName = item.FieldName;

            switch (e.SummaryProcess)
            {
                case DevExpress.Data.CustomSummaryProcess.Start:
                    _summary[fieldName] = decimal.Zero;
                    break;

                case DevExpress.Data.CustomSummaryProcess.Calculate:

                    var value = (decimal?)e.FieldValue;

                    if (value.HasValue)
                    {
                        var tenderBudget = (TenderBudget)view.GetRow(e.RowHandle)!;

                        // Reads as (Checked && Compare) || !Checked: with the toggle off every
                        // valued row counts, with it on only rows whose Compare flag is set.
                        if (btnOnlyChecked.Checked && tenderBudget!.Compare || !btnOnlyChecked.Checked)
                        {
                            _summary[fieldName] += value.Value;
                        }
                    }

                    break;

                case DevExpress.Data.CustomSummaryProcess.Finalize:

                    // The percentage is computed from the tender's offers directly, not from the
                    // grid rows, so it ignores the row filter.
                    if (fieldName.StartsWith("UnitCost_"))
                    {
                        // When any revision anywhere is marked winner, the reference total becomes
                        // the winner's cost; otherwise it follows the cheapest cost.
                        var isWinnerOffers = _tender!.Subcontractor.Any(p => p.OfferRevision.Any(c => c.IsWinner));
                        decimal total = default;
                        decimal offer = default;

                        // The column's Tag holds its revision id, set in LoadSubcontractors.
                        var key = (Guid)view.Columns.First(c => c.SummaryItem == item).Tag;

                        // Walks every revision of every subcontractor, including inactive or
                        // unselected ones. Example without a winner: revisions costing 120 then
                        // 100 give total 100, so the 120 revision shows 120 %.
                        foreach (var s in _tender!.Subcontractor)
                        {
                            foreach (var r in s.OfferRevision)
                            {
                                // Sums PostCost of this subcontractor's offers for revision r,
                                // restricted to Compare rows when the toggle is on.
                                var cost = s.Offer
                                    .Where(c => c.OfferRevisionId == r.Id && (btnOnlyChecked.Checked && c.TenderBudget.Compare || !btnOnlyChecked.Checked))
                                    .Sum(c => c.PostCost);

                                // When total is nonzero and cost is zero, cost < total sets total
                                // to zero. The next revision then replaces it through the total ==
                                // 0 branch.
                                if (r.IsWinner || ((total == decimal.Zero || cost < total) && !isWinnerOffers))
                                {
                                    total = cost;
                                }

                                if (r.Id == key)
                                {
                                    offer = cost;
                                }
                            }
                        }

                        // A zero reference total yields 0 instead of dividing by zero.
                        e.TotalValue = total > decimal.Zero
                            ? offer * 100 / total
                            : decimal.Zero;
                    }
                    else
                    {
                        // PostCost footers show the sum accumulated during Calculate.
                        e.TotalValue = _summary[fieldName];
                    }

                    break;
            }
        }

        /// <summary>
        /// ListSourceRow is used as a position into _tender.TenderBudget, so the bound list must
        /// keep that collection's order. With the toggle on, a row is hidden when its offers' unit
        /// costs sum to zero. That sum runs over all subcontractors, not only the selected ones.
        /// </summary>
        private void grdvTenderBudget_CustomRowFilter(object? sender, RowFilterEventArgs e)
        {
            if (e.ListSourceRow >= 0)
            {
                var offerPrice = _tender!.TenderBudget.ElementAt(e.ListSourceRow).Offer.Sum(c => c.UnitCost);
                e.Visible = offerPrice != decimal.Zero && btnOnlyPriced.Checked || !btnOnlyPriced.Checked;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the dynamic columns. The column's Tag holds the revision id; a missing offer
        /// yields zero instead of null.
        /// </summary>
        private void grdvTenderBudget_CustomUnboundColumnData(object? sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData && e.ListSourceRowIndex >= 0)
            {
                var offer = _tender!.TenderBudget.ElementAt(e.ListSourceRowIndex).Offer.FirstOrDefault(c => c.OfferRevisionId == (Guid)e.Column.Tag);

                if (e.Column.FieldName.StartsWith("UnitCost"))
                {
                    e.Value = offer?.UnitCost ?? decimal.Zero;
                }
                else if (e.Column.FieldName.StartsWith("PostCost"))
                {
                    e.Value = offer?.PostCost ?? decimal.Zero;
                }
            }
        }

        /// <summary>
        /// PostEditor and UpdateCurrentRow push the checkbox into TenderBudget.Compare before
        /// LoadGraph reads that flag.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object? sender, EventArgs e)
        {
            this.grdvTenderBudget.PostEditor();
            this.grdvTenderBudget.UpdateCurrentRow();
            this.LoadGraph();
        }

        #endregion

        #region New Methods

        /// <summary>
        /// Replaces the command used by later calls; nothing already loaded is refreshed.
        /// </summary>
        public void WithCommand(IEvaluationViewCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// The selector's EditValue is a comma-joined list of revision ids. Empty pieces are
        /// skipped, and any piece that is not a Guid makes the Guid constructor throw. A non-string
        /// value returns null.
        /// </summary>
        public Guid[]? GetSelectedRevisionKeys()
        {
            var stringIds = btnSubcontractors.EditValue as string;

            if (stringIds != null)
            {
                return stringIds.Split(',')
                    .Where(p => !string.IsNullOrEmpty(p))
                    .Select(p => new Guid(p))
                    .ToArray();
            }

            return null;
        }

        /// <summary>
        /// Uses filter false, so the selector is repopulated with every active revision checked.
        /// </summary>
        public void LoadTender(Tender tender)
        {
            _tender = tender;

            this.bindSrcTenderBudget.DataSource = _tender?.TenderBudget;
            this.grdvTenderBudget.BestFitColumns();
            this.LoadSubcontractors(false);
        }

        public void LoadSubcontractors()
        {
            this.LoadSubcontractors(false);
        }

        /// <summary>
        /// Rebuilds everything that depends on the selected revisions. The steps are: remove old
        /// dynamic bands and columns, list active revisions, apply or reset the selection,
        /// recompute Compare flags and the chart, then add one band per revision.
        /// </summary>
        private void LoadSubcontractors(bool filter)
        {
            #region Delete columns and bands

            // ToArray snapshots the matches so removing from Columns does not disturb the
            // enumeration.
            foreach (var column in grdvTenderBudget.Columns
                .Where(c => c.Name.StartsWith("colUnitCost_") ||
                    c.Name.StartsWith("colPostCost_"))
                .ToArray())
            {
                grdvTenderBudget.Columns.Remove(column);
            }

            foreach (var band in this.grdvTenderBudget
                .Bands.Where(b => b.Name.StartsWith("bnd_"))
                .ToArray())
            {
                grdvTenderBudget.Bands.Remove(band);
            }

            #endregion

            #region Initializing the table of offers

            // One entry per active revision, labelled "customer - revision number". A customer
            // missing from the list leaves only " - n". The final sort by label is stable, so
            // revisions with equal labels keep their Created order.
            var stringOffers = (_tender?.Subcontractor ?? new List<Misazo.MeldeVan.Domain.Entities.Subcontractor>())
                .SelectMany(p => p.OfferRevision
                .Where(w => w.IsActive)
                .OrderBy(w => w.Created)
                .Select((w, _) =>
                {
                    int no = w.Nr;
                    var subcontractorId = w.SubcontractorId;
                    var revisionId = w.Id;
                    var winner = w.IsWinner;
                    var customerName = _command.GetCustomerList().BindingList.FirstOrDefault(c => c.Id == p.CustomerId)?.Name;
                    return new { SubcontractorId = subcontractorId, RevisionId = revisionId, IsWinner = winner, CustomerName = $"{customerName} - {no}" };
                }))
                .OrderBy(p => p.CustomerName)
                .ToArray();

            #endregion

            if (filter)
            {
                var keys = GetSelectedRevisionKeys();

                if (keys != null)
                {
                    stringOffers = stringOffers.Where(p => keys.Contains(p.RevisionId)).ToArray();
                }
            }
            else
            {
                #region Configure CheckedComboBoxEdit

                // Detaching the handler stops the EditValue assignment below from re-entering
                // LoadSubcontractors(true).
                btnSubcontractors.EditValueChanged -= BtnSubcontractors_EditValueChanged;
                repositoryItemCheckedComboBoxEdit1.DataSource = stringOffers.Select(p => new { Id = p.RevisionId, p.CustomerName });
                // Every listed revision starts out checked.
                btnSubcontractors.EditValue = string.Join(",", stringOffers.Select(p => p.RevisionId.ToString()));
                btnSubcontractors.EditValueChanged += BtnSubcontractors_EditValueChanged;

                #endregion
            }

            #region Initializing available offers in budgets

            if (_tender != null)
            {
                // Subcontractor keys of all selected offers
                var keys = stringOffers.Select(p => p.SubcontractorId).ToArray();

                _tender.TenderBudget.ForEach(p =>
                {
                    // Activate the "Compare" checkbox for the prices of the positions only for the budgets and resources
                    var compare = p.Budget != null && (!p.Budget.IsAlternative && !p.Budget.IsOptional) || p.ResourceId != null;
                    // Offers are matched by subcontractor, not by revision, so every revision of a
                    // selected subcontractor counts. Example: three matching offers with two
                    // nonzero post costs make Compare false. A row with no matching offers
                    // satisfies 0 == 0 and keeps the base value.
                    var offers = p.Offer.Where(e => keys.Contains(e.SubcontractorId)).ToArray();

                    // but only in case if all selected tender offers received offers for these positions of the budget
                    p.Compare = compare
                        && offers.Length == offers.Count(c => c.PostCost != decimal.Zero);
                });
            }

            // Runs before the new columns are added. It depends only on the selector's EditValue
            // and the Compare flags set just above.
            LoadGraph();

            #endregion

            #region Dynamically create columns for supplier offers

            // Band and column names carry the prefixes that the removal step above and the draw
            // handlers look for.
            foreach (var o in stringOffers)
            {
                var band = new GridBand
                {
                    Name = $"bnd_{o.RevisionId}",
                    Caption = o.CustomerName,
                };

                #region Column UnitCost

                // Tag carries the revision id read by CustomUnboundColumnData and the footer
                // calculation.
                var tpl_UnitCost = new BandedGridColumn
                {
                    Caption = Resources.OfferedUnitCost,
                    Name = $"colUnitCost_{o.RevisionId}",
                    FieldName = $"UnitCost_{o.RevisionId}",
                    Tag = o.RevisionId,
                    Visible = true,
                    MinWidth = 70,
                };
                tpl_UnitCost.OptionsColumn.AllowEdit = false;
                tpl_UnitCost.OptionsColumn.ReadOnly = true;
                tpl_UnitCost.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                tpl_UnitCost.DisplayFormat.FormatString = "{0:n2}";
                tpl_UnitCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                // A Custom summary routes the footer through CustomSummaryCalculate. The format
                // adds a percent sign because UnitCost footers hold percentages.
                tpl_UnitCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                tpl_UnitCost.SummaryItem.DisplayFormat = "{0:n2} %";

                #endregion

                #region Column PostCost

                var tpl_PostCost = new BandedGridColumn
                {
                    Caption = Resources.OfferedPostCost,
                    Name = $"colPostCost_{o.RevisionId}",
                    FieldName = $"PostCost_{o.RevisionId}",
                    Tag = o.RevisionId,
                    Visible = true,
                    MinWidth = 70,
                };
                tpl_PostCost.OptionsColumn.AllowEdit = false;
                tpl_PostCost.OptionsColumn.ReadOnly = true;
                tpl_PostCost.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                tpl_PostCost.DisplayFormat.FormatString = "{0:n2}";
                tpl_PostCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                tpl_PostCost.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                tpl_PostCost.SummaryItem.DisplayFormat = "{0:n2}";

                #endregion

                band.Columns.Add(tpl_UnitCost);
                band.Columns.Add(tpl_PostCost);

                // The winning revision gets a bold red band header and bold cells.
                if (o.IsWinner)
                {
                    band.AppearanceHeader.Options.UseForeColor = true;
                    band.AppearanceHeader.Options.UseFont = true;
                    band.AppearanceHeader.Font = new Font(band.AppearanceHeader.Font, FontStyle.Bold);
                    band.AppearanceHeader.ForeColor = Color.Red;

                    tpl_UnitCost.AppearanceCell.Options.UseFont = true;
                    tpl_UnitCost.AppearanceCell.Font = new Font(tpl_UnitCost.AppearanceHeader.Font, FontStyle.Bold);

                    tpl_PostCost.AppearanceCell.Options.UseFont = true;
                    tpl_PostCost.AppearanceCell.Font = new Font(tpl_PostCost.AppearanceHeader.Font, FontStyle.Bold);
                }

                // A banded column must be in both the view's Columns and a band to be shown and to
                // receive unbound data.
                grdvTenderBudget.Columns.Add(tpl_UnitCost);
                grdvTenderBudget.Columns.Add(tpl_PostCost);

                grdvTenderBudget.Bands.Add(band);
            }

            #endregion
        }

        /// <summary>
        /// Produces one chart point per selected revision, sorted by label. It splits post cost
        /// into non-optional and optional totals, which the designer binds to two stacked bar
        /// series. Rows without a budget count as non-optional, because IsOptional != true holds
        /// for null.
        /// </summary>
        private void LoadGraph()
        {
            var keys = GetSelectedRevisionKeys();

            chartControl1.DataSource = (_tender?.Subcontractor ?? new List<Misazo.MeldeVan.Domain.Entities.Subcontractor>())
                .SelectMany(s => s.OfferRevision
                    .Where(r => keys!.Contains(r.Id))
                    .OrderBy(r => r.Created)
                    .Select((r, _) =>
                    {
                        var offers = s
                            .Offer
                            .Where(c => c.OfferRevisionId == r.Id)
                            .Where(c => btnOnlyChecked.Checked && c.TenderBudget.Compare || !btnOnlyChecked.Checked)
                            .ToList();
                        var total = offers.Where(p => p.TenderBudget.Budget?.IsOptional != true).Sum(p => p.PostCost);
                        var totalOptional = offers.Where(p => p.TenderBudget.Budget?.IsOptional == true).Sum(p => p.PostCost);
                        var customerName = _command.GetCustomerList().BindingList.FirstOrDefault(c => c.Id == s.CustomerId)?.Name;
                        return new
                        {
                            TotalPostCost = total,
                            TotalOptionalCost = totalOptional,
                            CustomerName = $"{customerName} - {r.Nr}"
                        };
                    }))
                .OrderBy(p => p.CustomerName)
                .ToArray();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout code. The chart series are bound to CustomerName, TotalPostCost and
        /// TotalOptionalCost. Every grid event except CustomColumnSort is wired here.
        /// btnOnlyChecked starts checked, so footers and the chart begin filtered by Compare.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(EvaluationView));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedBarSeriesLabel stackedBarSeriesLabel1 = new DevExpress.XtraCharts.StackedBarSeriesLabel();
            DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView1 = new DevExpress.XtraCharts.StackedBarSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView2 = new DevExpress.XtraCharts.StackedBarSeriesView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.btnExportXlsx = new DevExpress.XtraBars.BarButtonItem();
            this.btnOnlyChecked = new DevExpress.XtraBars.BarCheckItem();
            this.btnOnlyPriced = new DevExpress.XtraBars.BarCheckItem();
            this.btnSubcontractors = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.grdcTenderBudget = new DevExpress.XtraGrid.GridControl();
            this.bindSrcTenderBudget = new System.Windows.Forms.BindingSource(this.components);
            this.grdvTenderBudget = new Misazo.MeldeVan.Controls.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCompare = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPostNr = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colDescriptionText = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRequestedQuantity = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRequestedUnitName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsAlternative = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colIsOptional = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTenderBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTenderBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dockManager1;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnExportXlsx,
            this.btnOnlyChecked,
            this.btnOnlyPriced,
            this.btnSubcontractors});
            this.barManager1.MaxItemId = 4;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckedComboBoxEdit1});
            // 
            // bar2
            // 
            this.bar2.BarItemHorzIndent = 5;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOnlyChecked),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOnlyPriced),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.btnSubcontractors, "", false, true, true, 200)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // btnExportXlsx
            // 
            resources.ApplyResources(this.btnExportXlsx, "btnExportXlsx");
            this.btnExportXlsx.Id = 0;
            this.btnExportXlsx.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportXlsx.ImageOptions.Image")));
            this.btnExportXlsx.Name = "btnExportXlsx";
            this.btnExportXlsx.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnOnlyChecked
            // 
            this.btnOnlyChecked.BindableChecked = true;
            resources.ApplyResources(this.btnOnlyChecked, "btnOnlyChecked");
            this.btnOnlyChecked.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.btnOnlyChecked.Checked = true;
            this.btnOnlyChecked.Id = 1;
            this.btnOnlyChecked.Name = "btnOnlyChecked";
            this.btnOnlyChecked.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOnlyChecked_CheckedChanged);
            // 
            // btnOnlyPriced
            // 
            resources.ApplyResources(this.btnOnlyPriced, "btnOnlyPriced");
            this.btnOnlyPriced.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.btnOnlyPriced.Id = 2;
            this.btnOnlyPriced.Name = "btnOnlyPriced";
            this.btnOnlyPriced.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOnlyPriced_CheckedChanged);
            // 
            // btnSubcontractors
            // 
            resources.ApplyResources(this.btnSubcontractors, "btnSubcontractors");
            this.btnSubcontractors.Edit = this.repositoryItemCheckedComboBoxEdit1;
            this.btnSubcontractors.Id = 3;
            this.btnSubcontractors.Name = "btnSubcontractors";
            this.btnSubcontractors.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckedComboBoxEdit1, "repositoryItemCheckedComboBoxEdit1");
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemCheckedComboBoxEdit1.Buttons"))))});
            this.repositoryItemCheckedComboBoxEdit1.DisplayMember = "CustomerName";
            this.repositoryItemCheckedComboBoxEdit1.Name = "repositoryItemCheckedComboBoxEdit1";
            this.repositoryItemCheckedComboBoxEdit1.ValueMember = "Id";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight});
            this.dockManager1.Form = this;
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.hideContainerRight.Controls.Add(this.dockPanel1);
            resources.ApplyResources(this.hideContainerRight, "hideContainerRight");
            this.hideContainerRight.Name = "hideContainerRight";
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.ID = new System.Guid("7757c092-1552-490c-ae5a-090d34281e5a");
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Options.ShowCloseButton = false;
            this.dockPanel1.OriginalSize = new System.Drawing.Size(400, 200);
            this.dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.SavedIndex = 0;
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.chartControl1);
            resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            // 
            // chartControl1
            // 
            this.chartControl1.CrosshairOptions.ShowArgumentLine = false;
            this.chartControl1.CrosshairOptions.ShowCrosshairLabels = false;
            this.chartControl1.CrosshairOptions.ShowValueLabels = true;
            this.chartControl1.CrosshairOptions.ShowValueLine = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chartControl1.Diagram = xyDiagram1;
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.Name = "chartControl1";
            series1.ArgumentDataMember = "CustomerName";
            stackedBarSeriesLabel1.TextPattern = "{V:F2}";
            series1.Label = stackedBarSeriesLabel1;
            series1.LegendTextPattern = "{A}";
            resources.ApplyResources(series1, "series1");
            series1.SeriesPointsSorting = DevExpress.XtraCharts.SortingMode.Ascending;
            series1.SeriesPointsSortingKey = DevExpress.XtraCharts.SeriesPointKey.Value_1;
            series1.ValueDataMembersSerializable = "TotalPostCost";
            series1.View = stackedBarSeriesView1;
            series2.ArgumentDataMember = "CustomerName";
            resources.ApplyResources(series2, "series2");
            series2.ValueDataMembersSerializable = "TotalOptionalCost";
            stackedBarSeriesView2.Color = System.Drawing.Color.FromArgb(152, 181, 216);
            series2.View = stackedBarSeriesView2;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
            series1,
            series2};
            this.chartControl1.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            // 
            // grdcTenderBudget
            // 
            this.grdcTenderBudget.DataSource = this.bindSrcTenderBudget;
            resources.ApplyResources(this.grdcTenderBudget, "grdcTenderBudget");
            this.grdcTenderBudget.MainView = this.grdvTenderBudget;
            this.grdcTenderBudget.MenuManager = this.barManager1;
            this.grdcTenderBudget.Name = "grdcTenderBudget";
            this.grdcTenderBudget.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdcTenderBudget.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvTenderBudget});
            // 
            // bindSrcTenderBudget
            // 
            this.bindSrcTenderBudget.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.TenderBudget);
            // 
            // grdvTenderBudget
            // 
            this.grdvTenderBudget.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.grdvTenderBudget.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colCompare,
            this.colPostNr,
            this.colDescriptionText,
            this.colRequestedQuantity,
            this.colRequestedUnitName,
            this.colIsAlternative,
            this.colIsOptional});
            this.grdvTenderBudget.GridControl = this.grdcTenderBudget;
            this.grdvTenderBudget.Name = "grdvTenderBudget";
            this.grdvTenderBudget.OptionsDetail.EnableMasterViewMode = false;
            this.grdvTenderBudget.OptionsView.ShowFooter = true;
            this.grdvTenderBudget.OptionsView.ShowGroupPanel = false;
            this.grdvTenderBudget.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            this.grdvTenderBudget.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPostNr, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdvTenderBudget.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvTenderBudget_CustomDrawCell);
            this.grdvTenderBudget.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.grdvTenderBudget_CustomDrawFooterCell);
            this.grdvTenderBudget.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.grdvTenderBudget_CustomSummaryCalculate);
            this.grdvTenderBudget.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdvTenderBudget_CustomUnboundColumnData);
            this.grdvTenderBudget.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.grdvTenderBudget_CustomRowFilter);
            // 
            // gridBand1
            // 
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.colCompare);
            this.gridBand1.Columns.Add(this.colPostNr);
            this.gridBand1.Columns.Add(this.colDescriptionText);
            this.gridBand1.Columns.Add(this.colRequestedQuantity);
            this.gridBand1.Columns.Add(this.colRequestedUnitName);
            this.gridBand1.Columns.Add(this.colIsAlternative);
            this.gridBand1.Columns.Add(this.colIsOptional);
            this.gridBand1.VisibleIndex = 0;
            // 
            // colCompare
            // 
            resources.ApplyResources(this.colCompare, "colCompare");
            this.colCompare.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colCompare.FieldName = "Compare";
            this.colCompare.Name = "colCompare";
            this.colCompare.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // colPostNr
            // 
            resources.ApplyResources(this.colPostNr, "colPostNr");
            this.colPostNr.FieldName = "PostNr";
            this.colPostNr.MinWidth = 70;
            this.colPostNr.Name = "colPostNr";
            this.colPostNr.OptionsColumn.AllowEdit = false;
            this.colPostNr.OptionsColumn.ReadOnly = true;
            this.colPostNr.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colDescriptionText
            // 
            resources.ApplyResources(this.colDescriptionText, "colDescriptionText");
            this.colDescriptionText.FieldName = "DescriptionText.Plain";
            this.colDescriptionText.Name = "colDescriptionText";
            this.colDescriptionText.OptionsColumn.AllowEdit = false;
            this.colDescriptionText.OptionsColumn.ReadOnly = true;
            // 
            // colRequestedQuantity
            // 
            resources.ApplyResources(this.colRequestedQuantity, "colRequestedQuantity");
            this.colRequestedQuantity.DisplayFormat.FormatString = "n2";
            this.colRequestedQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colRequestedQuantity.FieldName = "RequestedQuantity";
            this.colRequestedQuantity.MinWidth = 80;
            this.colRequestedQuantity.Name = "colRequestedQuantity";
            this.colRequestedQuantity.OptionsColumn.AllowEdit = false;
            this.colRequestedQuantity.OptionsColumn.ReadOnly = true;
            this.colRequestedQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("colRequestedQuantity.Summary"))), resources.GetString("colRequestedQuantity.Summary1"), resources.GetString("colRequestedQuantity.Summary2"))});
            // 
            // colRequestedUnitName
            // 
            resources.ApplyResources(this.colRequestedUnitName, "colRequestedUnitName");
            this.colRequestedUnitName.FieldName = "RequestedUnitName";
            this.colRequestedUnitName.Name = "colRequestedUnitName";
            this.colRequestedUnitName.OptionsColumn.AllowEdit = false;
            this.colRequestedUnitName.OptionsColumn.ReadOnly = true;
            // 
            // colIsAlternative
            // 
            resources.ApplyResources(this.colIsAlternative, "colIsAlternative");
            this.colIsAlternative.FieldName = "Budget.IsAlternative";
            this.colIsAlternative.Name = "colIsAlternative";
            this.colIsAlternative.OptionsColumn.AllowEdit = false;
            this.colIsAlternative.OptionsColumn.ReadOnly = true;
            // 
            // colIsOptional
            // 
            resources.ApplyResources(this.colIsOptional, "colIsOptional");
            this.colIsOptional.FieldName = "Budget.IsOptional";
            this.colIsOptional.Name = "colIsOptional";
            this.colIsOptional.OptionsColumn.AllowEdit = false;
            this.colIsOptional.OptionsColumn.ReadOnly = true;
            // 
            // EvaluationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdcTenderBudget);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "EvaluationView";
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdcTenderBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcTenderBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvTenderBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
