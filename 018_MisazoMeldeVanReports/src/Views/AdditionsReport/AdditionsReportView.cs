/*
 * Dialog for additions reports: the user picks a report from a list, and that report decides which
 * print options, date range, status filter and customer checkboxes are enabled. All outside work
 * goes through an IAdditionsReportViewCommand. ViewReadyAsync awaits the command's ViewReadyAsync
 * before it sets the end date and fills the status list. The OK button and a double-click on the
 * list both run ShowPrintPreviewAsync under a progress bar. The choices are exposed through public
 * properties, and each option reads as off while its checkbox is disabled.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Localization;
using static Misazo.MeldeVan.Reports.Constants.ReportNames;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.AdditionsReport
{
    [Localization("7c5aa41a-e487-454c-b85d-f641726a00cd")]
    public partial class AdditionsReportView : MeldeVanDialog, IAdditionsReportView
    {
        private IAdditionsReportViewCommand _command;

        /// <summary>
        /// Replaces the command. The handlers read _command only when they run, so a later
        /// replacement also changes what OK and double-click call.
        /// </summary>
        public void WithCommand(IAdditionsReportViewCommand command)
        {
            _command = command;
        }

        /// <summary>
        /// Binding the statuses also checks every one, so by default no status is filtered out.
        /// </summary>
        List<ListItem> AdditionStatuses
        {
            set
            {
                listStatus.DataSource = value;
                listStatus.CheckAll();
            }
        }

        public AdditionStatus[] CheckedAdditionStatuses
        {
            get
            {
                List<AdditionStatus> statuses = new List<AdditionStatus>();
                if (listStatus.CheckedItems != null)
                {
                    foreach (ListItem item in listStatus.CheckedItems)
                    {
                        statuses.Add((AdditionStatus)item.Value);
                    }
                }
                // An empty selection yields null rather than an empty array.
                return statuses.Count > 0 ? statuses.ToArray() : null;
            }
        }

        /// <summary>
        /// These are null when the editor is cleared, which AllowNullInput permits.
        /// </summary>
        public DateTime? DateFrom => (DateTime?)dateFrom.EditValue;
        public DateTime? DateTo => (DateTime?)dateTo.EditValue;

        public bool SelectAll
        {
            // Reads false while the box is disabled, whatever its Checked state.
            get => chkSelectAll.Checked && chkSelectAll.Enabled;
            set => chkSelectAll.Checked = value;
        }

        /// <summary>
        /// Each option counts only when its checkbox is both enabled and checked, so options the
        /// selected report does not use read as false.
        /// </summary>
        public bool PrintName => chkPrintName.Enabled && chkPrintName.Checked;
        public bool PrintSpec => chkPrintSpec.Enabled && chkPrintSpec.Checked;
        public bool PrintPosts => chkPrintPosts.Enabled && chkPrintPosts.Checked;
        public bool AddSpace => chkAddSpace.Enabled && chkAddSpace.Checked;
        public bool PrintPrices => chkPrintPrices.Enabled && chkPrintPrices.Checked;
        public bool PrintDocs => chkPrintDocs.Enabled && chkPrintDocs.Checked;
        public bool PrintUserInfo => chkPrintUserInfo.Enabled && chkPrintUserInfo.Checked;

        /// <summary>
        /// Returns the checkbox caption itself when the box is chosen, otherwise null.
        /// </summary>
        public string CustomerFromProject => chkCustomerProject.Enabled && chkCustomerProject.Checked ? chkCustomerProject.Text : null;
        public string CustomerFromAddition => chkCustomerAddition.Enabled && chkCustomerAddition.Checked ? chkCustomerAddition.Text : null;

        public List<ListItem> Reports
        {
            set
            {
                listBoxControl1.Items.Clear();
                listBoxControl1.DataSource = value;
                listBoxControl1.DisplayMember = "Text";
                listBoxControl1.ValueMember = "Value";
            }
        }

        /// <summary>
        /// Only the selection handler reads this, so it must be set before a report is selected to
        /// affect chkPrintDocs.
        /// </summary>
        public bool HasPrintedDocs { private get; set; }

        public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

        public AdditionsReportView(IAdditionsReportViewCommand command)
        {
            _command = command;

            InitializeComponent();

            listBoxControl1.SelectedIndexChanged += listBoxControl1_SelectedIndexChanged;
            // Ticking select-all reruns the same rules, so the date, status and customer filters
            // follow it.
            chkSelectAll.CheckedChanged += listBoxControl1_SelectedIndexChanged;
            // Add-space is usable only while printing posts is on.
            chkPrintPosts.CheckedChanged += (_, _) => chkAddSpace.Enabled = PrintPosts;
            CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK].OnAsyncClick((_, _) =>
                {
                    // Resetting the result keeps the dialog open, so OK shows the preview without
                    // closing it.
                    DialogResult = DialogResult.None;
                    return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
                }).DisposeWhen(this);
            });

            Caption = Resources.AdditionsReport;

            listBoxControl1.OnAsyncDoubleClick(listBoxControl1_DoubleClickAsync).DisposeWhen(this);
        }

        protected override async Task ViewReadyAsync()
        {
            await _command.ViewReadyAsync();

            // The end date defaults to today at midnight, and the start date stays empty.
            dateTo.DateTime = DateTime.Now.Date;

            AdditionStatuses = default(AdditionStatus).ToOrderedListItem();
        }

        private Task listBoxControl1_DoubleClickAsync(object sender, EventArgs e) => WithProgressBarAsync(_command.ShowPrintPreviewAsync);

        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection SelectedReport is null and there is nothing to evaluate.
            if (SelectedReport == null) return;
            var reportName = (AdditionReport)SelectedReport.Value;

            // Date, status and customer filters apply only to Behandlingoversikt with select-all
            // ticked. For example, unticking select-all on that report disables all five.
            dateFrom.Enabled = dateTo.Enabled = listStatus.Enabled = chkCustomerAddition.Enabled = chkCustomerProject.Enabled = reportName == AdditionReport.Behandlingoversikt && chkSelectAll.Checked;
            // Print-docs is enabled and ticked together. That happens only when printed docs exist
            // and the report is neither Calculation2 nor Behandlingoversikt.
            chkPrintDocs.Enabled = chkPrintDocs.Checked = HasPrintedDocs && reportName != AdditionReport.Calculation2 && reportName != AdditionReport.Behandlingoversikt;
            chkSelectAll.Enabled = reportName != AdditionReport.Calculation2;
            // Only a list change resets select-all. If the value differs, CheckedChanged re-enters
            // this handler with chkSelectAll as sender, which reapplies the filter rule with the
            // new value and skips this reset.
            if (sender == listBoxControl1) chkSelectAll.Checked = reportName == AdditionReport.Behandlingoversikt;
            chkPrintSpec.Enabled = reportName == AdditionReport.NsDeviation;
            chkPrintName.Enabled = reportName == AdditionReport.Behandlingskontroll || reportName == AdditionReport.Calculation || reportName == AdditionReport.NoPriceAddition || reportName == AdditionReport.NsDeviation;
            chkPrintUserInfo.Enabled = reportName == AdditionReport.Behandlingskontroll || reportName == AdditionReport.Calculation;
            chkPrintPosts.Enabled = chkPrintPrices.Enabled = reportName == AdditionReport.Behandlingskontroll || reportName == AdditionReport.Calculation || reportName == AdditionReport.NoPriceAddition;
            // This is re-evaluated because changing chkPrintPosts.Enabled raises no
            // CheckedChanged. For example, switching to NsDeviation disables posts and therefore
            // add-space.
            chkAddSpace.Enabled = PrintPosts;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
