/*
 * Prints one budget post as a single table row. The cells in that row are chosen and sized at
 * runtime. The constructor adapts the designer controls to the layout model and empties the row,
 * so Columns must be called to add cells. Load must then bind a budget and its row index before
 * printing. During printing, BeforePrint handlers set the marker text, colours and brackets, and
 * store a decimal in each price label's Tag. The PostPrice label's PrintOnPage handler adds that
 * Tag to PricePageTotals, keyed by page index.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Budget = Misazo.MeldeVan.Application.Reports.Models.Budget;

namespace Misazo.MeldeVan.Reports.XtraReportsSub
{
    [Localization("94e15bb1-1426-4ba5-9665-c2c8002c1979")]
    public partial class XrPost : XtraReport
    {
        private readonly ReportLayout _model;
        /// <summary>
        /// Running sum of post prices per page index, filled by xrLabel2_PrintOnPage; nothing in
        /// this class resets it.
        /// </summary>
        public Dictionary<int, decimal> PricePageTotals = [];
        /// <summary>
        /// Selects which posts count toward page totals: when true, optional posts count; when
        /// false, non-optional posts count.
        /// </summary>
        private readonly bool _onlyOptional;
        /// <summary>
        /// Set by Load, which accepts null, so every handler checks for null before use.
        /// </summary>
        private Budget _budget = null!;
        /// <summary>
        /// Row 0 is allowed to split across pages; later rows are kept together by
        /// xrTable1_BeforePrint.
        /// </summary>
        private int _rowIndex;
        /// <summary>
        /// Designer titles are kept here because Load overwrites the label text with null.
        /// </summary>
        private readonly string _extNoteTitle;
        private readonly string _intNoteTitle;

        public XrPost(ReportLayout model, bool onlyOptional, float width)
        {
            InitializeComponent();
            // Clear the default cells from the row
            xrTableRow1.Cells.Clear();

            _extNoteTitle = labelExtNotes.Text;
            _intNoteTitle = labelIntNotes.Text;
            PageWidth = (int)width;

            _model = model;
            _onlyOptional = onlyOptional;

            // In compact or plan layouts the marker label no longer receives optional/alternative
            // wording; instead the post number turns blue.
            if (model.CompactDescription || model.Type == ReportLayout.SaType.Plan)
            {
                isAlternativeText.BeforePrint -= isAlternativeText_BeforePrint;
                labelPostNr.BeforePrint += IsAlternativePostNr_BeforePrint;
            }

            if (!model.Mva)
            {
                // xrLabel3 keeps its BeforePrint handler, but without the binding it no longer
                // receives VatAmount.
                xrLabel3.ExpressionBindings.Clear();
            }

            if (model.EmptyLine)
            {
                // A 10-unit spacer placed at the row's old bottom edge; the row grows by 10 so the
                // spacer fits.
                var label = new XRLabel
                {
                    CanShrink = false,
                    HeightF = 10,
                    LocationF = new PointF(0, xrTableRow1.HeightF),
                    Borders = DevExpress.XtraPrinting.BorderSide.None
                };
                colDescription.Controls.Add(label);
                xrTableRow1.HeightF += 10;
            }
        }

        public void Load(Budget? budget, int index)
        {
            _budget = budget;
            _rowIndex = index;
            // Null text together with SuppressAndShrink collapses the title when notes are
            // disabled or the budget has none.
            labelExtNotes.Text = _model.ExternalNotes && budget is { HasExternalNotes: true } ? _extNoteTitle : null;
            labelIntNotes.Text = _model.InternalNotes && budget is not null && !string.IsNullOrWhiteSpace(budget.Notes) ? _intNoteTitle : null;
            // Rebinding the data source makes the expression bindings read this budget.
            bindSrcBudget.DataSource = budget;
        }
        
        private void isAlternativeText_BeforePrint(object sender, CancelEventArgs e)
        {
            var label = (XRLabel)sender;
            // Patterns are tested in order, so an alternative post that is also optional gets the
            // alternative text; a null budget falls through to empty.
            label.Text = _budget switch
            {
                { IsAlternative: false, IsOptional: true } => Resources.IsOptionalPostText,
                { IsAlternative: true } => Resources.IsAlternativePostText,
                _ => string.Empty
            };
        }
        
        private void IsAlternativePostNr_BeforePrint(object sender, CancelEventArgs e)
        {
            var label = (XRLabel)sender;
            label.ForeColor = _budget is {IsAlternative: true} or {IsOptional: true}? Color.Blue : Color.Black;
        }

        private void IsAlternative_BeforePrint(object sender, CancelEventArgs e)
        {
            var label = (XRLabel)sender;
            // Example: an optional, non-alternative post showing 1 200,00 prints as [1 200,00].
            // Its Tag is 0 when _onlyOptional is false and PostPrice when it is true; alternative
            // posts always get 0.
            if (_budget == null || _budget.IsAlternative)
            {
                label.Text = string.Empty;
            }
            else if (_budget.IsOptional && !string.IsNullOrEmpty(label.Text))
            {
                label.Text = "[" + label.Text + "]";
            }

            label.Tag = _budget == null || _budget.IsAlternative || _budget.IsOptional != _onlyOptional ? decimal.Zero : _budget.PostPrice;
        }

        private void xrTable1_BeforePrint(object sender, CancelEventArgs e)
        {
            // xrTable1_BeforePrint: KeepTogether is false for the first row and true for every
            // later row.
            xrTable1.KeepTogether = _rowIndex != 0;
        }

        private void xrLabel2_PrintOnPage(object sender, PrintOnPageEventArgs e)
        {
            var tag = ((XRLabel) sender).Tag;
            // A Tag that is not a decimal, such as when no budget handler set it, adds nothing.
            if (tag is not decimal value) return;
            // The first value for a page is inserted; later values on the same page are added to
            // it.
            if (!PricePageTotals.TryAdd(e.PageIndex, value))
            {
                PricePageTotals[e.PageIndex] += value;
            }
        }

        public void Columns(Action<Dictionary<string,float>> action)
        {
            // Cells are appended in the order the dictionary enumerates its keys, with each key's
            // value used as the width.
            xrTable1.BeginInit();
            var dict = new Dictionary<string, float>();
            action.Invoke(dict);
            foreach (var col in dict)
            {
                if(col.Key == ReportConstantsAndMethods.Post.PostNr)
                {
                    xrTableRow1.Cells.Add(colPostNr);
                    colPostNr.WidthF = col.Value;
                }
                // ExternalNoteRtf or Notes replace the cell's children with that one control at
                // the top, which also removes the constructor's spacer. DescriptionRtf drops the
                // plain-text binding; DescriptionPlain drops the work-code binding.
                if(col.Key is "DescriptionRtf" or ReportConstantsAndMethods.Post.DescriptionPlain or "ExternalNoteRtf" or ReportConstantsAndMethods.Post.Notes)
                {
                    switch (col.Key)
                    {
                        case "ExternalNoteRtf":
                            colDescription.Controls.Clear();
                            colDescription.Controls.Add(richExtNotes);
                            richExtNotes.LocationF = new PointF(0, 0);
                            break;
                        case ReportConstantsAndMethods.Post.Notes:
                            colDescription.Controls.Clear();
                            colDescription.Controls.Add(labelNotes);
                            labelNotes.LocationF = new PointF(0, 0);
                            break;
                        default:
                        {
                            if (col.Key != ReportConstantsAndMethods.Post.DescriptionPlain)
                            {
                                labelDescription.ExpressionBindings.Clear();
                            }

                            if (col.Key != "DescriptionRtf")
                            {
                                labelWorkCode.ExpressionBindings.Clear();
                            }

                            break;
                        }
                    }

                    xrTableRow1.Cells.Add(colDescription);
                    colDescription.WidthF = col.Value;
                }
                if(col.Key == ReportConstantsAndMethods.Post.UnitName)
                {
                    xrTableRow1.Cells.Add(colUnitName);
                    colUnitName.WidthF = col.Value;
                }
                if (col.Key == ReportConstantsAndMethods.Post.Quantity)
                {
                    xrTableRow1.Cells.Add(colQuantity);
                    colQuantity.WidthF = col.Value;
                }
                if (col.Key == ReportConstantsAndMethods.Post.UnitPrice)
                {
                    xrTableRow1.Cells.Add(colUnitPrice);
                    colUnitPrice.WidthF = col.Value;
                }
                if (col.Key == ReportConstantsAndMethods.Post.PostPrice)
                {
                    xrTableRow1.Cells.Add(colPostPrice);
                    colPostPrice.WidthF = col.Value;
                }
                if (col.Key == "VatIncluded")
                {
                    xrTableRow1.Cells.Add(colVatIncluded);
                    colVatIncluded.WidthF = col.Value;
                }
            }
            // Resizes the table to match the newly set cell widths.
            xrTable1.AdjustSize();
            xrTable1.EndInit();
        }

        public float GetPostNrOptimalWidth( string [] postNrs)
        {
            // Width is the widest post number in the report font, plus the label's left and right
            // padding, plus 1.
            return Service.GetStringMaxWidth(postNrs, Font) + labelPostNr.Padding.Left + labelPostNr.Padding.Right + 1;
        }
    }
}
