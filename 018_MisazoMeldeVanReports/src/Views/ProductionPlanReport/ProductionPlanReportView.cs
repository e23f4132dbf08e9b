/*
 * Dialog that lists production plan reports and forwards preview requests to its command. The
 * checkbox states and the selected list item are exposed as properties for the command's handler
 * to read. Both the View button and a double-click on the list run ShowPrintPreviewAsync behind a
 * progress bar. ViewReadyAsync calls the command's ViewReady synchronously.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using static Misazo.MeldeVan.Controls.Extensions.AsyncEventHandling;

namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport;

[Localization("1da0d416-66df-4761-88fc-d5cd575a1f5f")]
public partial class ProductionPlanReportView : MeldeVanDialog, IProductionPlanReportView
{
    IProductionPlanReportViewCommand _command;

    public void WithCommand(IProductionPlanReportViewCommand command) => _command = command;

    public bool PrintDate => chkPrintDate.Checked;

    /// <summary>
    /// Counts only while enabled, and the box is enabled only while the first report in the list is
    /// selected.
    /// </summary>
    public bool FirstRow => chkFirstRow.Checked && chkFirstRow.Enabled;

    public bool SelectAll => chkSelectAll.Checked;

    public List<ListItem> Reports
    {
        set
        {
            // Clears the old items before rebinding. Text is shown and Value is kept for each
            // item.
            listBoxControl1.Items.Clear();
            listBoxControl1.DataSource = value;
            listBoxControl1.DisplayMember = nameof(ListItem.Text);
            listBoxControl1.ValueMember = nameof(ListItem.Value);
        }
    }

    public ListItem SelectedReport
    {
        get => listBoxControl1.SelectedItem as ListItem;
    }

    public ProductionPlanReportView(IProductionPlanReportViewCommand command)
    {
        _command = command;

        InitializeComponent();

        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            buttons[DialogResult.OK].Text = Properties.Resources.View;
            buttons[DialogResult.OK].OnAsyncClick((_, _) =>
            {
                // Resetting the result stops the OK button from closing the dialog, so previews
                // can be opened repeatedly.
                DialogResult = DialogResult.None;
                return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
            }).DisposeWhen(this);
        });

        Caption = Properties.Resources.ProductionPlanReport;

        listBoxControl1.OnAsyncDoubleClick(btnPreview_ClickAsync);
    }

    protected override Task ViewReadyAsync()
    {
        _command.ViewReady();

        return Task.CompletedTask;
    }

    Task btnPreview_ClickAsync(object sender, EventArgs e) => WithProgressBarAsync(_command.ShowPrintPreviewAsync);

    private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Any other selection, or no selection (index -1), disables the first-row option.
        chkFirstRow.Enabled = listBoxControl1.SelectedIndex == 0;
    }
}
