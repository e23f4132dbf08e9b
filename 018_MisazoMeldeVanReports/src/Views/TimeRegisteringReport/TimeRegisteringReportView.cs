/*
 * WinForms dialog that lists the time registration reports and exposes the selection and two print
 * checkboxes to the command it holds. Pressing OK and double-clicking the list both run the
 * command's preview inside a progress bar, and OK keeps the dialog open. When the view is ready it
 * asks the command to fill the list, then selects the first entry and updates which options are
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.TimeRegisteringReport;

[Localization("a6170f64-af54-4c0d-b838-850b70bc75df")]
public partial class TimeRegisteringReportView : MeldeVanDialog, ITimeRegisteringReportView
{
    private ITimeRegisteringReportViewCommand _command;
    private IContainer components;
    private ListBoxControl listBoxControl1;
    private CheckEdit chkPrintFeeCodeSummary;
    private CheckEdit checkPrintDate;

    /// <summary>
    /// Replaces the constructor's command; the click handlers read _command only when they run, so
    /// they use the replacement.
    /// </summary>
    public void WithCommand(ITimeRegisteringReportViewCommand command) => _command = command;

    public bool PrintDate => checkPrintDate.Checked;

    public bool PrintFeeCodeSummary => chkPrintFeeCodeSummary.Checked;

    /// <summary>
    /// Write-only: clears existing items, then binds the given entries through their Text and Value
    /// members.
    /// </summary>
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
    /// Null when nothing is selected or the item is not a ListItem.
    /// </summary>
    public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

    public TimeRegisteringReportView(ITimeRegisteringReportViewCommand command)
    {
        _command = command;
        InitializeComponent();
        CreateButtons(
            [DialogResult.OK, DialogResult.Cancel],
            buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK]
                    .OnAsyncClick(
                        (_, _) =>
                        {
                            // Clears the OK result so the dialog is not closed when a preview is
                            // started.
                            DialogResult = DialogResult.None;
                            return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
                        }
                    )
                    .DisposeWhen(this);
            }
        );
        Caption = Resources.HoursRegisterReport;
        listBoxControl1
            .OnAsyncDoubleClick(listBoxControl1_DoubleClickAsync)
            .DisposeWhen(this);
    }

    protected override Task ViewReadyAsync()
    {
        _command.ViewReady();
        chkPrintFeeCodeSummary.Checked = true;

        // Select item
        listBoxControl1.SelectedIndex = 0;
        // Called directly so the checkbox state is set even if assigning index 0 raised no change
        // event; this relies on ViewReady having filled the list first.
        listBoxControl1_SelectedIndexChanged(listBoxControl1, EventArgs.Empty);
        return Task.CompletedTask;
    }

    private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (listBoxControl1.SelectedItem is not null)
        {
            var reportType = (ReportNames.TimeRegistrationReports)((ListItem)listBoxControl1.SelectedItem).Value;
            // The fee code summary option is enabled only for the four timelist reports;
            // PrintFeeCodeSummary still returns its Checked value while it is disabled.
            chkPrintFeeCodeSummary.Enabled = reportType is ReportNames.TimeRegistrationReports.TimelistWorkerWeek or ReportNames.TimeRegistrationReports.TimelistWorkerMonth or ReportNames.TimeRegistrationReports.TimelistMachineWeek or ReportNames.TimeRegistrationReports.TimelistMachineMonth;
        }
    }

    private Task listBoxControl1_DoubleClickAsync(object sender, EventArgs e)
    {
        return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components is not null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new LocalizedComponentResourceManager(typeof(TimeRegisteringReportView));
        listBoxControl1 = new ListBoxControl();
        chkPrintFeeCodeSummary = new CheckEdit();
        checkPrintDate = new CheckEdit();
        ((ISupportInitialize)(listBoxControl1)).BeginInit();
        ((ISupportInitialize)(chkPrintFeeCodeSummary.Properties)).BeginInit();
        ((ISupportInitialize)(checkPrintDate.Properties)).BeginInit();
        SuspendLayout();
        // 
        // listBoxControl1
        // 
        resources.ApplyResources(listBoxControl1, "listBoxControl1");
        listBoxControl1.Name = "listBoxControl1";
        listBoxControl1.SelectedIndexChanged += listBoxControl1_SelectedIndexChanged;
        // 
        // chkPrintFeeCodeSummary
        // 
        resources.ApplyResources(chkPrintFeeCodeSummary, "chkPrintFeeCodeSummary");
        chkPrintFeeCodeSummary.Name = "chkPrintFeeCodeSummary";
        chkPrintFeeCodeSummary.Properties.Caption = resources.GetString("chkPrintFeeCodeSummary.Properties.Caption");
        // 
        // checkPrintDate
        // 
        resources.ApplyResources(checkPrintDate, "checkPrintDate");
        checkPrintDate.Name = "checkPrintDate";
        checkPrintDate.Properties.Caption = resources.GetString("checkPrintDate.Properties.Caption");
        // 
        // this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(checkPrintDate);
        Controls.Add(listBoxControl1);
        Controls.Add(chkPrintFeeCodeSummary);
        Name = "ViewTimeRegisteringReport";
        Controls.SetChildIndex(chkPrintFeeCodeSummary, 0);
        Controls.SetChildIndex(listBoxControl1, 0);
        Controls.SetChildIndex(checkPrintDate, 0);
        ((ISupportInitialize)(listBoxControl1)).EndInit();
        ((ISupportInitialize)(chkPrintFeeCodeSummary.Properties)).EndInit();
        ((ISupportInitialize)(checkPrintDate.Properties)).EndInit();
        ResumeLayout(false);
    }
}
