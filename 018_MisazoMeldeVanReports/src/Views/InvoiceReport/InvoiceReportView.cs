/*
 * Lets the user pick an outgoing-invoice report, tick its options and preview it repeatedly
 * without closing the dialog. HasIsPrintedDocs, HasMeasurements, IsConnectedProject and MaxLevel
 * set which options are available. The getters for documents and measurements combine the tick
 * with the enabled state, so a disabled option reads false. The four measurement sub-options
 * follow WithMeasurements and are recomputed when its box changes or its availability is set.
 */
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.InvoiceReport
{
    /// <summary>
    /// Dialog choosing the outgoing-invoice report and its options, including the measurement
    /// options (M-prefixed) for invoices with measurements.
    /// </summary>
    public class InvoiceReportView : MeldeVanDialog, IInvoiceReportView
    {
        /// <summary>
        /// Not readonly because WithCommand can replace it. Handlers read it when they run.
        /// </summary>
        private IInvoiceReportViewCommand _command;
        private readonly ListBoxControl listBoxControl1 = new() { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel panelOptions = new() { Dock = DockStyle.Right, Width = 220, FlowDirection = FlowDirection.TopDown };
        private readonly CheckEdit chkPrintInvoiced = NewCheck(Resources.PrintInvoiced);
        private readonly CheckEdit chkPrintDate = NewCheck(Resources.PrintDate);
        private readonly CheckEdit chkShowPreviousPeriod = NewCheck(Resources.ShowPreviousPeriod);
        private readonly CheckEdit chkWithResume = NewCheck(Resources.WithResume);
        private readonly CheckEdit chkWithInvoiceNr = NewCheck(Resources.WithInvoiceNr);
        private readonly CheckEdit chkWithDocs = NewCheck(Resources.WithDocs);
        private readonly CheckEdit chkWithUserInfo = NewCheck(Resources.WithUserInfo);
        private readonly CheckEdit chkWithSimpleAdditions = NewCheck(Resources.WithSimpleAdditions);
        private readonly CheckEdit chkWithMeasurements = NewCheck(Resources.WithMeasurements);
        private readonly CheckEdit chkMfirstLine = NewCheck(Resources.MfirstLine);
        private readonly CheckEdit chkMprintDocs = NewCheck(Resources.MprintDocs);
        /// <summary>
        /// Uses the same caption as chkWithDocs but is a separate measurement option, read through
        /// MwithDocs.
        /// </summary>
        private readonly CheckEdit chkMwithDocs = NewCheck(Resources.WithDocs);
        private readonly CheckEdit chkMwithObjects = NewCheck(Resources.MwithObjects);
        private readonly CheckEdit chkGroupBy = NewCheck(Resources.GroupByLevel);
        /// <summary>
        /// With Minimum 1, and MaxLevel keeping Maximum at least 1, the level never drops below 1.
        /// NumericUpDown lowers the current value if Maximum is set below it.
        /// </summary>
        private readonly NumericUpDown spinLevel = new() { Width = 60, Minimum = 1 };

        public InvoiceReportView(IInvoiceReportViewCommand command)
        {
            _command = command;

            // spinLevel is placed right after chkGroupBy so the level sits under its box in the
            // top-down flow.
            panelOptions.Controls.AddRange([chkPrintInvoiced, chkPrintDate, chkShowPreviousPeriod, chkWithResume, chkWithInvoiceNr, chkWithDocs,
                chkWithUserInfo, chkWithSimpleAdditions, chkGroupBy, spinLevel, chkWithMeasurements, chkMfirstLine, chkMprintDocs, chkMwithDocs, chkMwithObjects]);
            Controls.Add(listBoxControl1);
            Controls.Add(panelOptions);

            chkWithMeasurements.CheckedChanged += (_, _) => SetMeasurementOptions();
            // Called once here so the sub-options start disabled, since nothing is ticked yet.
            SetMeasurementOptions();

            CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK].OnAsyncClick((_, _) =>
                {
                    // Keeps the dialog open after OK, so several previews can be shown in turn.
                    DialogResult = DialogResult.None;
                    return ShowPreviewAsync();
                }).DisposeWhen(this);
            });
            Caption = Resources.OutgoingIncoicesReport;

            listBoxControl1.OnAsyncDoubleClick((_, _) => ShowPreviewAsync()).DisposeWhen(this);
        }

        public void WithCommand(IInvoiceReportViewCommand command) => _command = command;

        public bool PrintInvoiced => chkPrintInvoiced.Checked;
        public bool PrintDate => chkPrintDate.Checked;
        /// <summary>
        /// Null unless group by is ticked; for example, ticked with the spin at 3 gives 3. The spin
        /// itself stays editable while the box is unticked.
        /// </summary>
        public int? GroupBy => chkGroupBy.Checked ? (int)spinLevel.Value : null;
        public bool ShowPreviousPeriod => chkShowPreviousPeriod.Checked;
        public bool WithResume => chkWithResume.Checked;
        public bool WithInvoiceNr { get => chkWithInvoiceNr.Checked; set => chkWithInvoiceNr.Checked = value; }
        /// <summary>
        /// A box that is ticked but disabled reads false, so a tick that was set before
        /// HasIsPrintedDocs turned the option off is ignored.
        /// </summary>
        public bool WithDocs => chkWithDocs.Checked && chkWithDocs.Enabled;
        public bool WithMeasurements => chkWithMeasurements.Checked && chkWithMeasurements.Enabled;
        public bool WithUserInfo => chkWithUserInfo.Checked;
        public bool MfirstLine => chkMfirstLine.Checked;
        public bool MprintDocs => chkMprintDocs.Checked;
        public bool MwithDocs => chkMwithDocs.Checked;
        public bool MwithObjects => chkMwithObjects.Checked;
        public bool WithSimpleAdditions => chkWithSimpleAdditions.Checked;

        public List<ListItem> Reports
        {
            set
            {
                listBoxControl1.Items.Clear();
                listBoxControl1.DataSource = value;
                listBoxControl1.DisplayMember = nameof(ListItem.Text);
                listBoxControl1.ValueMember = nameof(ListItem.Value);
            }
        }

        public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

        public bool HasIsPrintedDocs
        {
            get => chkWithDocs.Enabled;
            set => chkWithDocs.Enabled = value;
        }

        public bool HasMeasurements
        {
            get => chkWithMeasurements.Enabled;
            set
            {
                // Disabling the box makes WithMeasurements read false even if it is ticked, so
                // SetMeasurementOptions then disables the sub-options too.
                chkWithMeasurements.Enabled = value;
                SetMeasurementOptions();
            }
        }

        /// <summary>
        /// Objects exist only on Gemini Connected projects, so the option starts ticked for them.
        /// </summary>
        public bool IsConnectedProject
        {
            set => chkMwithObjects.Checked = value;
        }

        public int MaxLevel
        {
            // Zero or a negative value becomes 1, matching the spin's Minimum.
            set => spinLevel.Maximum = Math.Max(value, 1);
        }

        protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

        private void SetMeasurementOptions()
        {
            // WithMeasurements is false when its box is unticked or disabled, so the four
            // sub-options are usable only when measurements are both available and chosen.
            chkMfirstLine.Enabled = chkMprintDocs.Enabled = chkMwithDocs.Enabled = chkMwithObjects.Enabled = WithMeasurements;
        }

        /// <summary>
        /// Posts with neither a chapter nor a post number fall outside the chapter sums; the user is
        /// warned, and the report is still shown.
        /// </summary>
        private Task ShowPreviewAsync()
        {
            // Checked before every preview, so the warning appears again each time.
            if (_command.HasInvalidPosts())
            {
                ShowWarning(Resources.PostsWithoutChapter);
            }

            return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
        }

        /// <summary>
        /// The nested initializer sets Caption on the editor's existing Properties object instead
        /// of replacing that object.
        /// </summary>
        private static CheckEdit NewCheck(string caption) => new() { Width = 210, Properties = { Caption = caption } };
    }
}
