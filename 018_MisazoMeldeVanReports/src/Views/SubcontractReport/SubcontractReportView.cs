/*
 * WinForms dialog that lists subcontract reports and runs its command's preview under a progress
 * bar. The command, Tender and PrintSelectedEnabled are set from outside. The selection handler
 * combines them to enable the two checkboxes, whose state the command reads back.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.SubcontractReport;

[LocalizationAttribute("71bfade8-7130-4dfa-82ce-f247625d416b")]
public partial class SubcontractReportView : MeldeVanDialog, ISubcontractReportView
{
    private ISubcontractReportViewCommand _command;

    public void WithCommand(ISubcontractReportViewCommand command) => _command = command;


    public List<ListItem> Reports
    {
        set
        {
            listBoxReportTemplates.Items.Clear();
            listBoxReportTemplates.DataSource = value;
            // Replaces the designer's Description/Type members, so the list shows ListItem.Text
            // and SelectedValue yields ListItem.Value.
            listBoxReportTemplates.DisplayMember = "Text";
            listBoxReportTemplates.ValueMember = "Value";
        }
    }

    public ListItem SelectedReport => listBoxReportTemplates.SelectedItem as ListItem;

    public bool PrintSelectedEnabled { get; set; }

    /// <summary>
    /// A checked box counts only while it is enabled, so a tick left on a report that disables the
    /// box is ignored.
    /// </summary>
    public bool PrintSelected => chkPrintSelected.Enabled && chkPrintSelected.Checked;

    public bool CurrentSorting => chkCurrentSort.Enabled && chkCurrentSort.Checked;

    public Tender Tender { get; set; }

    public SubcontractReportView(ISubcontractReportViewCommand command)
    {
        _command = command;

        InitializeComponent();
        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].Text = Resources.View;
            buttons[DialogResult.OK].OnAsyncClick((_, _) =>
            {
                // Clearing DialogResult keeps the dialog open after OK, so several previews can be
                // opened in turn.
                DialogResult = DialogResult.None;
                return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
            }).DisposeWhen(this);
        });
        Caption = Resources.SubcontractingReport;
        // Double-clicking an entry runs the same preview as the OK button.
        listBoxReportTemplates.OnAsyncDoubleClick(buttonView_ClickAsync).DisposeWhen(this);
    }

    protected override Task ViewReadyAsync()
    {
        _command.ViewReady();
        // Called directly so the checkbox states match the selected entry as soon as the list is
        // filled.
        listBoxReportTemplates_SelectedIndexChanged(listBoxReportTemplates, EventArgs.Empty);
        return Task.CompletedTask;
    }

    private Task buttonView_ClickAsync(object sender, EventArgs e) => WithProgressBarAsync(_command.ShowPrintPreviewAsync);

    private void listBoxReportTemplates_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (listBoxReportTemplates.SelectedValue != null)
        {
            var reportNames = (ReportNames.SubcontractingReport)listBoxReportTemplates.SelectedValue;
            // Sorting is offered only for Install tenders, and never for the evaluation form.
            chkCurrentSort.Enabled = Tender.TenderType == TenderType.Install && reportNames != ReportNames.SubcontractingReport.Evalueringsskjema;
            ReportNames.SubcontractingReport[] reports =
            [
              ReportNames.SubcontractingReport.Evalueringsskjema,
              ReportNames.SubcontractingReport.Mottattetilbud,
              ReportNames.SubcontractingReport.EvaluationChart
            ];
            // Needs revision keys and one of these three reports: with keys and Mottattetilbud it
            // is enabled; with Bestilling it is not.
            chkPrintSelected.Enabled = PrintSelectedEnabled && reports.Contains(reportNames);
        }
    }
}
